using melveFen.Ausgabe.Vorlagenverwaltung.Exportieren.Forms;
using melveFen.Classes;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Exportieren
{
    /// <summary>
    /// Bearbeitet den Export einer Vorlage: das Projekt, dessen Export-Einstellungen gelten. Nach OK geht die Wahl in die
    /// Vorlage, die die Vorlagenverwaltung mit ihren anderen Änderungen speichert.
    /// </summary>
    internal class VorlagenverwaltungExportierenController : DialogController<VorlagenverwaltungVorlageExportieren>
    {
        public VorlagenverwaltungExportierenController(VorlagenverwaltungVorlageExportieren datasource)
            : base(datasource)
        {
        }

        /// <summary>
        /// Shows the dialog for the design object's template; the design object's data play no part in the choice.
        /// </summary>
        public void Run(object designObjekt, bool isFromImport)
        {
            using var form = new VorlagenverwaltungVorlageExportierenForm { DataSource = DataSource };
            ShowDialog(form);
        }
    }
}
