using prireTec.classes.solsaTec;

namespace WMS.Core.Controller
{
    /// <summary>
    /// The shipping-data group of one shipping method: the import/export group's name and the folders where the shipping tool
    /// picks up the export files and leaves its shipping data for import. The shipping settings (VersandVerwaltungViewModel)
    /// edit them, the shipping-data service (VersandWorker) keeps them.
    /// Written from its callers: no file holds it.
    /// </summary>
    public class VersandDaten
    {
        public VersandDaten()
        {
        }

        public VersandDaten(cylatroVersandart versandart)
        {
            Versandart = versandart;
        }

        public cylatroVersandart Versandart { get; set; }

        public string Name { get; set; } = "";

        public string cExportPfad { get; set; } = "";

        public string cImportPfad { get; set; } = "";
    }
}
