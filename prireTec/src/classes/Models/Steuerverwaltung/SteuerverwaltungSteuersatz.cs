using System.Collections.Generic;

namespace prireTec.classes.Models.Steuerverwaltung
{
    /// <summary>
    /// The rate of a tax class in a tax zone (tSteuersatz) with its four tax keys (0: none) and the keys of its
    /// assignments per product group, shipping method and line item type (tSteuersatzZuordnung).
    /// </summary>
    public class SteuerverwaltungSteuersatz
    {
        public int Id { get; set; }

        public int Steuerklasse { get; set; }

        public decimal Satz { get; set; }

        /// <summary>The tax key of a taxable delivery (kSteuerschluessel).</summary>
        public int InterneSteuerschluesselnummer { get; set; }

        /// <summary>The tax key of a tax-free intra-community delivery (kSteuerschluesselIG).</summary>
        public int InterneSteuerschluesselnummerSteuerfreieIGL { get; set; }

        /// <summary>The tax key of a delivery exempt from VAT outside the EU (kSteuerschluesselDrittland).</summary>
        public int InterneSteuerschluesselnummerSteuerpflichtigeIGL { get; set; }

        /// <summary>The tax key of a reverse charge delivery (kSteuerschluesselReverseCharge).</summary>
        public int InterneSteuerschluesselnummerReverse { get; set; }

        /// <summary>The assignments' keys: product group, shipping method, line item type.</summary>
        public List<(int Warengruppe, int Versandart, int Positionstyp)> Zuordnungen { get; } = new List<(int, int, int)>();
    }
}
