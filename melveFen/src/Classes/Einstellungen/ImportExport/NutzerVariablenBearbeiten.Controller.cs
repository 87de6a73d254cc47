/*
 * Opens the modal editor for `cylatroExportnutzervariable` records, which is listed as
 * "Sendungsdaten-Import Vorlagen". `Run` builds a controller and calls `show`. `show` hands the
 * inherited `oDataSource` and the active firms to the dialog and routes its add and delete actions
 * to the base controller's helpers before showing it.
 */
using System.ComponentModel;
using System.Linq;
using melveFen.Classes.Einstellungen.ImportExport;
using melveFen.Forms.Binder;
using talteNor.Actions;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace melveFen.Classes.Einstellungen.ImportExport
{
    class NutzerVariablenVerwaltungController : BaseVerwaltungController<cylatroExportnutzervariable>
    {
        [TesterVisibleAttribute]
        [DisplayName("Sendungsdaten-Import Vorlagen")]
        public static void Run()
        {
            new NutzerVariablenVerwaltungController().show();
        }

        private void show()
        {
            using (var dialog = new Forms.Einstellungen.ImportExport.VersanddatenExport.NutzerVariablenBearbeiten())
            {
                dialog.DataSource = oDataSource;
                // The firms are fetched and copied into a list once, when the dialog opens.
                dialog.AktiveFirmen = cylatroFirmaList.FindByAktiv(true).ToList();

                // The handler ignores its sender and arguments and passes the `CreateNew` factory
                // as a method group to the inherited `AddNewIndexed`.
                dialog.ActionAddVariable.Run += (c, args) =>
                    this.AddNewIndexed(cylatroExportnutzervariable.CreateNew);
                dialog.ActionDelVariable.Run += this.OnDefaultDelete;

                ShowDialog(dialog);
            }
        }
    }
}
