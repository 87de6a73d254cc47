/*
 * Shows a modal dialog for managing cylatroLogistik entries held in the inherited oDataSource.
 * Add, delete and set-default actions are wired to their handlers before the dialog opens. The
 * form is disposed once the dialog closes.
 */
using System.Linq;
using prireTec;
using Attribute = prireTec.Attributes;
using melveFen.Forms.Einstellungen.VersandZahlung;
using melveFen.Forms.Binder;
using talteNor.Actions;

namespace melveFen.Classes.Einstellungen.VersandZahlung
{
    public class LogistikerVerwaltungController : BaseVerwaltungController<prireTec.classes.solsaTec.cylatroLogistik>
    {
        [Attribute.TesterVisible]
        public static void Run()
        {
            new LogistikerVerwaltungController().ShowForm();
        }

        private void ShowForm()
        {
            using (var form = new LogistikerVerwaltung())
            {
                form.DataSource = oDataSource;

                form.ActionHinzufuegen.Run += OnDefaultAdd;
                form.ActionLoeschen.Run += OnDefaultDelete;
                form.ActionStandardSetzen.Run += OnSetDefault;

                ShowDialog(form);
            }
        }

        private void OnSetDefault(object sender, cylatroActionRunEventArgs<prireTec.classes.solsaTec.cylatroLogistik> args)
        {
            foreach (var oEntry in oDataSource)
            {
                // Only the first selected entry ends up flagged as default, and every other entry
                // is cleared; with no selection every entry ends up non-default.
                oEntry.IstStandard = oEntry == args.SelectedItems.FirstOrDefault();
            }
        }
    }
}
