// Stand-in: the WMS shipping-data import service (reads the shipping tools' export files in the background); the first commit does not hold it.
using System.Collections.Generic;
using System.Linq;
using lanvaFen;
using prireTec;
using prireTec.classes.solsaTec;
using WMS.Core.Controller;

namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// The shipping-data import service of the workstation, created at login beside the print service. Its settings, which
    /// the shipping settings (VersandVerwaltungViewModel) edit, are kept per database under the current user's registry key,
    /// as the print service's: whether it runs and the import/export group of each shipping method; the constructor loads
    /// them. The import it would run is 001's SendungsdatenImportWorker with each method's import template; no file says when
    /// it reads which files of a method's import folder or what becomes of them (README): it imports nothing.
    /// </summary>
    public class VersandWorker
    {
        public VersandWorker()
        {
            this.loadFromRegistry();
        }

        /// <summary>True while the shipping-data import service is to run.</summary>
        public bool bisVersandWorker { get; set; }

        /// <summary>One entry per shipping method (tVersandArt): its group's name and folders, empty where it has none.</summary>
        public List<VersandDaten> lVersandDaten { get; set; } = new List<VersandDaten>();

        private static string Schluessel
        {
            get { return $"Software\\example-vendor\\WMS{(string.IsNullOrEmpty(DB.Datenbank) ? "" : $"\\{DB.Datenbank}")}\\Versandservice"; }
        }

        public void loadFromRegistry()
        {
            cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, Schluessel, true);
            List<string> lNamen = cylatroRegistry.GetValueNames();
            this.bisVersandWorker = lNamen.Contains("Aktiv") && cylatroRegistry.GetValue("Aktiv") == "1";
            this.lVersandDaten = cylatroVersandartList.FindAll()
                .Select(oVersandart => new VersandDaten(oVersandart)
                {
                    Name = Wert(lNamen, oVersandart.kVersandArt + "_Name"),
                    cExportPfad = Wert(lNamen, oVersandart.kVersandArt + "_Export"),
                    cImportPfad = Wert(lNamen, oVersandart.kVersandArt + "_Import")
                })
                .ToList();
        }

        public void speicherVersandInRegistry()
        {
            cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, Schluessel, true);
            cylatroRegistry.Set("Aktiv", this.bisVersandWorker ? "1" : "0");
            foreach (VersandDaten oDaten in this.lVersandDaten.Where(oDaten => oDaten.Versandart != null))
            {
                cylatroRegistry.Set(oDaten.Versandart.kVersandArt + "_Name", oDaten.Name ?? "");
                cylatroRegistry.Set(oDaten.Versandart.kVersandArt + "_Export", oDaten.cExportPfad ?? "");
                cylatroRegistry.Set(oDaten.Versandart.kVersandArt + "_Import", oDaten.cImportPfad ?? "");
            }
        }

        private static string Wert(List<string> lNamen, string cName)
        {
            return lNamen.Contains(cName) ? cylatroRegistry.GetValue(cName) : "";
        }
    }
}
