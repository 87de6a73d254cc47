using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Was der Umlagerungseditor am Quell- und Ziellager liest.
    /// </summary>
    public partial class cylatroWarenlager
    {
        /// <summary>Ob das Lager ein Fulfillment-Lager beim Marktplatz ist (nFulfillment 2, mit seinem Account kUser).</summary>
        public bool IstFbaLager
        {
            get { return nFulfillment == 2; }
        }

        /// <summary>Der ISO-Code des Landes des Lagers (cLand ist sein Name in tLand).</summary>
        public string cLandISO
        {
            get { return cylatroLandList.FindByName(cLand).FirstOrDefault()?.cISO ?? string.Empty; }
        }
    }
}
