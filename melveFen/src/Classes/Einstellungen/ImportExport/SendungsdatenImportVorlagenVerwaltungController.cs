/*
 * Opens a modal management window for import templates and routes its actions back into this
 * controller. Run creates a fresh controller, and ShowVerwaltung binds the inherited oDataSource
 * to a VorlagenVerwaltung window, attaches the add, delete and preview handlers, and then shows it
 * as a dialog, disposing it on close. Add leaves creation of new entries to the inherited
 * AddNewIndexed, while preview opens a separate dialog for a single template.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.Forms.Einstellungen.ImportExport.SendungsdatenImport;
using melveFen.Forms.Versand.SendungsdatenImport;
using prireTec.Attributes;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Einstellungen.ImportExport
{
    public class SendungsdatenImportVorlagenVerwaltungController : BaseVerwaltungController<cylatroSendungsdatenimportvorlage>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [DisplayName("Sendungsdaten-Import Vorlagen")]
        [TesterVisible]
        public static void Run()
        {
            // Each call builds a new controller, so no state carries over from an earlier run.
            new SendungsdatenImportVorlagenVerwaltungController().ShowVerwaltung();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowVerwaltung()
        {
            using (VorlagenVerwaltung oWindow_frm = new VorlagenVerwaltung { DataSource = oDataSource })
            {
                // The handlers are attached before ShowDialog, which blocks until the window
                // closes.
                oWindow_frm.ActionAdd.Run += OnAdd;
                oWindow_frm.ActionDelete.Run += OnDefaultDelete;
                oWindow_frm.ActionVorschau += OnVorschau;

                ShowDialog(oWindow_frm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnVorschau(cylatroSendungsdatenimportvorlage oVorlage)
        {
            using (SendungsdatenImportVorschau oWindow_frm = new SendungsdatenImportVorschau { Vorlage = oVorlage })
            {
                // The main window from the CppConnector singleton is passed as the owner of the
                // preview dialog.
                oWindow_frm.ShowDialog(CppConnector.CppConnector.Instance.MainWindow);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAdd(object sender, cylatroActionRunEventArgs<cylatroSendungsdatenimportvorlage> e)
        {
            // This passes the factory method rather than a new instance, so AddNewIndexed decides
            // when a template is created.
            AddNewIndexed(cylatroSendungsdatenimportvorlage.CreateNew);
        }
    }
}
