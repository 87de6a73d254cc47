using System;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was die Vorlagen und Workflows am Lieferanten lesen (001 LieferantProxy).
    /// </summary>
    public partial class cylatroLieferant
    {
        /// <summary>Wann der Lieferant angelegt wurde.</summary>
        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        /// <summary>Ob der Lieferant aktiv ist (<see cref="cAktiv"/> "Y", wie die Lieferantenliste die aktiven wählt).</summary>
        public bool IstAktiv => cAktiv == "Y";

        /// <summary>Das Land des Lieferanten (nach seinem Namen <see cref="cLand"/>); ohne eines ein leerer Datensatz.</summary>
        public cylatroLand Land => cylatroLandList.FindByName(cLand).FirstOrDefault() ?? new cylatroLand();

        /// <summary>Die Bankverbindungen des Lieferanten.</summary>
        public cylatroKontodatenList Banken => cylatroKontodatenList.FindByLieferant(kLieferant);
    }
}
