/*
 * Runs the modal settings dialog for an XML account and offers a test parse of a chosen file. Run
 * wraps the settings and account entity in a view model, hands it to the form, and reports whether
 * the user confirmed with OK. The test action lets the user pick a file and parses it with a
 * logger that collects messages into a list. It then shows the transactions and messages in a
 * preview dialog. The file dialog is created on first use, reused for later clicks, and disposed
 * with the controller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using lormeDor.Extensions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml.UI.Preview;
using melveFen.Forms.Zahlungsabgleich.Resources;
using Galvira.Sepa;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml.UI.Account
{
    internal sealed class XmlAccountController : DialogControllerAsync<XmlAccountController, XmlAccountForm, XmlAccountViewModel>, IDisposable
    {
        private OpenFileDialog _openFileDialog;

        public static bool Run(IWin32Window parentForm, XmlAccountSettings settings, CYLATRO.Entities.dbo.Table.ZahlungsabgleichKontoEntity accountEntity)
        {
            return Run(parentForm, new XmlAccountViewModel(settings, accountEntity));
        }

        /// <summary>
        /// The using block disposes the controller, and with it any file dialog it created, after
        /// the modal dialog closes.
        /// </summary>
        private static bool Run(IWin32Window parentForm, XmlAccountViewModel dataSource)
        {
            using (var controller = new XmlAccountController
            {
                DataSource = dataSource,
                ParentForm = parentForm
            })
            {
                return controller.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns the view model set by Run rather than building a new one, so the form edits the
        /// caller's data.
        /// </summary>
        protected override XmlAccountViewModel CreateDatasource()
        {
            return DataSource;
        }

        protected override XmlAccountForm CreateForm()
        {
            var form = new XmlAccountForm();
            form.ActionTestdateiLaden.Run += ActionTestdateiLadenOnRun;
            return form;
        }

        /// <summary>
        /// Returns null when the user cancels, which makes the caller stop.
        /// </summary>
        private string GetTestFileNameFromUser()
        {
            if (_openFileDialog == null)
            {
                _openFileDialog = new OpenFileDialog
                {
                    CheckFileExists = true,
                    Multiselect = false,
                    Filter = ZahlungResources.XmlAccountForm_Test_Filter,
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                };
            }

            if (_openFileDialog.ShowDialog(Form) == DialogResult.OK) return _openFileDialog.FileName;
            return null;
        }

        private void ActionTestdateiLadenOnRun(object sender, EventArgs e)
        {
            // The returned name is only checked for emptiness. The path is read later from
            // _openFileDialog.FileName, which works because this call creates the dialog and
            // leaves the chosen name in it.
            if (string.IsNullOrEmpty(GetTestFileNameFromUser()))
            {
                return;
            }

            // Enabled so the test parse also accepts non-booked transactions.
            var parser = new SepaDocumentParser
            {
                SupportsNonBookedTransactions = true
            };

            try
            {
                // fake logging messages
                var fakeLoggingMessages = new System.Collections.Generic.List<string>();
                // The logger writes into fakeLoggingMessages, which the preview displays after
                // parsing.
                var logger = LoggerFactory.CreateDiagnosticLogger(fakeLoggingMessages);

                // try fake parsing
                var sepaTransactions = parser.ParseTransactions(SepaDocument.NewDocument(_openFileDialog.FileName), logger).ToList();

                // show sepa transactions and logging messages
                XmlPreviewController.Run(Form, sepaTransactions, fakeLoggingMessages);
            }
            catch (Exception ex)
            {
                // Any parse or preview failure is shown in an error window with the exception's
                // debug text, and the settings dialog stays open.
                this.GetDependencyResolver()
                    .GetInstance<IMessageWindowService>()
                    .ShowError(ex, ZahlungResources.XmlAccountForm_Test_Error, ex.ToDebugString());
            }
        }

        /// <summary>
        /// The dialog is disposed only if a test file was ever requested.
        /// </summary>
        public void Dispose()
        {
            _openFileDialog?.Dispose();
        }
    }
}
