using System.Collections.Generic;
using System.Linq;
using lanvaFen;
using prireTec;

namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// The print service of the workstation, which the workstation settings switch on and off: whether it
    /// runs, the printer it prints on and the box bins whose print jobs it takes. The settings are kept per
    /// database under the current user's registry key; the constructor loads them.
    /// </summary>
    public class DruckWorker
    {
        public DruckWorker()
        {
            this.loadFromRegistry();
        }

        /// <summary>True while the print service runs.</summary>
        public bool bisDruckWorker { get; set; }

        /// <summary>The printer the service prints on; empty for none.</summary>
        public string cDruckerPfad { get; set; } = "";

        /// <summary>The box bins (kWarenLagerPlatz) whose print jobs the service takes.</summary>
        public List<int> WarenlagerPlaetze { get; set; } = new List<int>();

        private static string Schluessel
        {
            get { return $"Software\\example-vendor\\WMS{(string.IsNullOrEmpty(DB.Datenbank) ? "" : $"\\{DB.Datenbank}")}\\Druckservice"; }
        }

        public void loadFromRegistry()
        {
            cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, Schluessel, true);
            List<string> lNamen = cylatroRegistry.GetValueNames();
            this.bisDruckWorker = lNamen.Contains("Aktiv") && cylatroRegistry.GetValue("Aktiv") == "1";
            this.cDruckerPfad = lNamen.Contains("Drucker") ? cylatroRegistry.GetValue("Drucker") : "";
            this.WarenlagerPlaetze = lNamen.Contains("Plaetze")
                ? cylatroRegistry.GetValue("Plaetze").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList()
                : new List<int>();
        }

        public void speicherDruckerInRegistry()
        {
            cylatroRegistry.Select(mellaRel.StructsAndEnums.RegistryNode.CURRENT_USER, Schluessel, true);
            cylatroRegistry.Set("Aktiv", this.bisDruckWorker ? "1" : "0");
            cylatroRegistry.Set("Drucker", this.cDruckerPfad ?? "");
            cylatroRegistry.Set("Plaetze", string.Join(";", this.WarenlagerPlaetze));
        }
    }
}
