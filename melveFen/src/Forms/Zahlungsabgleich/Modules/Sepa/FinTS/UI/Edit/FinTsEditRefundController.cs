/*
 * Shows a modal dialog for editing one outgoing payment. Run wraps the payment in a
 * FinTsEditRefundDataSource, passes it with the parent window and the account to a new controller,
 * and reports whether the dialog ended with OK.
 */
using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI.Edit
{
    internal sealed class FinTsEditRefundController : DialogControllerAsync<FinTsEditRefundController, FinTsEditRefundForm, FinTsEditRefundDataSource>
    {
        private readonly FinTsEditRefundDataSource _dataSource;
        private readonly FinTsKonto _konto;

        public FinTsEditRefundController()
        {
        }

        private FinTsEditRefundController(IWin32Window parentForm, FinTsEditRefundDataSource dataSource, FinTsKonto konto)
        {
            _dataSource = dataSource;
            _konto = konto;
            ParentForm = parentForm;
        }

        /// <summary>
        /// Returns true only for DialogResult.OK; any other result, such as Cancel, gives false.
        /// </summary>
        internal static bool Run(IWin32Window parentForm, IZahlungsabgleichZahlungsausgang zahlungsausgang, FinTsKonto konto)
        {
            var datasource = new FinTsEditRefundDataSource(zahlungsausgang);
            return new FinTsEditRefundController(parentForm, datasource, konto).ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Returns the instance built in Run rather than creating one, so every call yields the
        /// same object.
        /// </summary>
        protected override FinTsEditRefundDataSource CreateDatasource()
        {
            return _dataSource;
        }

        protected override FinTsEditRefundForm CreateForm()
        {
            return new FinTsEditRefundForm();
        }
    }
}
