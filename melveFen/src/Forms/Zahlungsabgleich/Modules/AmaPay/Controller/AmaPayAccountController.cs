/*
 * Shows a modal dialog for editing an Amazon Pay account and returns true only when the user
 * closes it with OK. The static Run wraps the account in a view model and stores it on a fresh
 * controller. The base class obtains that view model through CreateDatasource and the form through
 * CreateForm.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Controller
{
    using System.Windows.Forms;
    using melveFen.Classes;
    using melveFen.Forms;
    using melveFen.Forms.Zahlungsabgleich;
    using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Models;
    using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.ViewModels;
    using melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.Views;

    public class AmaPayAccountController : UserDialogControllerAsync<AmaPayAccountController, AmaPayAccountForm, AmaPayAccountViewModel>
    {
        /// <summary>
        /// Set by Run through the object initializer before ShowDialog, so CreateDatasource returns
        /// this instance and not null.
        /// </summary>
        private AmaPayAccountViewModel _dataSource;

        public static bool Run(AmaPayBankkontakt account)
        {
            return AmaPayAccountController.Run(new AmaPayAccountViewModel(account));
        }

        public static bool Run(AmaPayAccountViewModel dataSource)
        {
            var form = new AmaPayAccountController() { _dataSource = dataSource };
            // Cancel or any other dialog result yields false; the edits already made through the
            // view model are not undone here.
            return form.ShowDialog() == DialogResult.OK;
        }

        protected override AmaPayAccountViewModel CreateDatasource()
        {
            return this._dataSource;
        }

        protected override AmaPayAccountForm CreateForm()
        {
            return new AmaPayAccountForm();
        }
    }
}
