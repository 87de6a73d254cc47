/*
 * Runs the modal settings dialog for an XML statement profile, using XmlAccountViewModel as its
 * data source. The form's "load test file" action lets the user pick a file. That file is parsed
 * as a SEPA CAMT statement through SepaTools, and its transactions are extracted for a temporary
 * account built from the dialog's current, unsaved name and description. A preview is then shown.
 * The preview form's stored layout is applied before it opens and written back only when it closes
 * with OK. Parse failures and empty results are reported with message boxes instead of a preview.
 */
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Domain.Base;
using melveFen.Classes;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Xml.UmsatzimportVorschau;
using melveFen.Forms.Zahlungsabgleich.Modules.Xml.ViewModels;
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix;
using lormeDor.Extensions;
using melveFen.Forms.Zahlungsabgleich.Modules.Xml;
using melveFen.Classes.Serialization.Layout;

#nullable enable

namespace melveFen.Forms.Zahlungsabgleich.Modules.Xml
{
    internal class XmlEinstellungenController : DialogControllerAsync<XmlEinstellungenController, XmlAccountForm, XmlAccountViewModel>
    {
        /// <summary>
        /// The view model writes through to account, so edits reach it whatever the dialog result
        /// is.
        /// </summary>
        public static bool Run(ZahlungsabgleichBankkontakt account)
        {
            return XmlEinstellungenController.Run(new XmlAccountViewModel(account));
        }

        public static bool Run(XmlAccountViewModel dataSource)
        {
            // The object initializer sets DataSource before ShowDialog builds the form, which
            // CreateDatasource relies on; only DialogResult.OK counts as true.
            return new XmlEinstellungenController() { DataSource = dataSource }.ShowDialog() == DialogResult.OK;
        }

        protected override XmlAccountViewModel CreateDatasource()
        {
            // Hands back the view model preset by Run instead of creating one, so the dialog edits
            // the caller's object.
            return DataSource;
        }

        protected override XmlAccountForm CreateForm()
        {
            var form = new XmlAccountForm();
            form.ActionTestdateiLaden.Run += (sender, args) =>
            {
                using (var dialog = new OpenFileDialog())
                {
                    dialog.CheckFileExists = true;
                    dialog.Multiselect = false;
                    dialog.FileName = DataSource.Testdatei;
                    
                    dialog.Filter = "XML-Kontoauszugsdatei|*.xml|Alle Dateien|*.*";
                    // On OK the chosen path is stored in the view model, so a later click
                    // preselects it; cancelling leaves the path unchanged and skips parsing.
                    if(dialog.ShowDialog(Form) == DialogResult.OK)
                    {
                        DataSource.Testdatei = dialog.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
                
                // Reads the stored path, so parsing always uses the file just chosen.
                if(SepaTools.LoadCamtFile(DataSource.Testdatei, out var document, out var exception))
                {
                    // Stands in for the account the transaction conversion expects, filled from
                    // the unsaved dialog values so the test runs before anything is stored.
                    var account = new DummyAccount()
                    {
                        Bezeichnung = DataSource.Bezeichnung,
                        Beschreibung = DataSource.Beschreibung,
                        Anzeigename = DataSource.Bezeichnung,
                        Visible = true,
                    };
                    var transactions = SepaTools.GetUmsätzeFromCamt(new DummyLogger(), account,document);
                    
                    // A file that parses but yields no transactions gets a warning instead of an
                    // empty preview.
                    if(!transactions.Any())
                    {
                        cylatroMessageBox.Show(ZahlungResources.XmlEinstellungenController_ActionTestdateiLadenOnRun_Es_konnten_keine_Umsätze_importiert_werden_, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    using(var previewForm = new UmsatzimportVorschauForm())
                    {
                        // Appends the file path to the preview window's title.
                        previewForm.Text += ":" + DataSource.Testdatei;
                        previewForm.DataSource = transactions.Select(item => new UmsatzvorschauViewModel(item)).ToList();
                        // The layout key is the namespace followed by the form name, so every
                        // preview opened from here shares one stored layout.
                        var formName = previewForm.GetType().Namespace + previewForm.Name;
                        LayoutSerializationEngine.Instance.Deserialize(formName, previewForm);
                        // A preview closed any other way keeps its layout changes out of storage.
                        if(previewForm.ShowDialog(Form) == DialogResult.OK)
                        {
                            LayoutSerializationEngine.Instance.Serialize(formName, previewForm);
                        }
                    }
                }
                else
                {
                    // A failed load may come with or without an exception. With one, its message
                    // and debug text are shown. Without one, the file was readable but not
                    // accepted as a statement.
                    if (exception != null)
                    {
                        cylatroMessageBox.ShowError(ZahlungResources.XmlEinstellungenController_ActionTestdateiLadenOnRun_Fehler_beim_Laden_der_Testdatei, exception.Message, exception.ToDebugString());
                    }
                    else
                    {
                        cylatroMessageBox.Show(ZahlungResources.XmlEinstellungenController_ActionTestdateiLadenOnRun_Die_Testdatei_konnte_nicht_als_SEPA_Kontoauszug_geladen_werden_,
                            ZahlungResources.XmlEinstellungenController_ActionTestdateiLadenOnRun_Fehler_beim_Laden_der_Testdatei,
                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            };
            
            return form;
        }

        /// <summary>
        /// Plain auto-properties: the setters raise no change notifications, and Identifikation and
        /// Modul stay null unless set.
        /// </summary>
        private sealed class DummyAccount : NotificationObject, Interfaces.IZahlungsabgleichKonto
        {
            public string Identifikation { get; set; } = null!;
            public string Bezeichnung { get; set; } = null!;
            public string Beschreibung { get; set; } = null!;
            public string Anzeigename { get; set; } = null!;
            public string? LoginMessage { get; set; }
            public int InternerZahlungsartenschluesselUeberweisung { get; set; }
            public int InternerZahlungsartenschluesselLastschrift { get; set; }
            public int InternerZahlungsartenschluesselRueckbuchung { get; set; }
            public bool Visible { get; set; }
            public bool VorgemerkteUmsatzeAbholen { get; set; }
            public bool AutomatischerAbgleichGesperrt { get; set; }
            public Interfaces.IZahlungsabgleichModul Modul { get; set; } = null!;
            public bool NeedsInteractionToReceiveTransactions { get; set; }
        }
    }
}
