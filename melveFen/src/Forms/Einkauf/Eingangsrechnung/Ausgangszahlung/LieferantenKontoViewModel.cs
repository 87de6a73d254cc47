using JetBrains.Annotations;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einkauf.Eingangsrechnung.Ausgangszahlung
{
    /// <summary>
    /// Read-only wrapper exposing account fields as list columns; account number and bank code are
    /// optional columns.
    /// </summary>
    internal class LieferantenKontoViewModel
    {
        /// <summary>Initializes a new instance of the <see cref="LieferantenKontoViewModel"/> class.</summary>
        /// <param name="kontodaten">Die Kontodaten aus dem Lieferanteneintrag, dem Eintrag bzw. LfArt.</param>
        public LieferantenKontoViewModel([NotNull] cylatroKontodaten kontodaten)
        {
            // Every column getter dereferences this, so it must not be null.
            Kontodaten = kontodaten;
        }

        /// <summary>Gets den Kontoeintrag.</summary>
        public cylatroKontodaten Kontodaten { get; }

        /// <summary>Gets den Kontoinhaber.</summary>
        [ListViewColumn("Inhaber")]
        public string Inhaber => Kontodaten.cInhaber;

        /// <summary>Gets die IBAN.</summary>
        [ListViewColumn("IBAN")]
        public string Iban => Kontodaten.cIBAN;

        /// <summary>Gets den Swift-Code (BIC).</summary>
        [ListViewColumn("BIC")]
        public string Bic => Kontodaten.cBIC;

        /// <summary>Gets die Kontonummer.</summary>
        [ListViewColumn("Kontonummer", Visibility = ListViewColumnVisibility.Optional)]
        public string Kontonummer => Kontodaten.cKontoNr;

        /// <summary>Gets die Bankleitzahl.</summary>
        [ListViewColumn("Bankleitzahl", Visibility = ListViewColumnVisibility.Optional)]
        public string Bankleitzahl => Kontodaten.cBLZ;

        /// <summary>Gets den Bankname.</summary>
        [ListViewColumn("Institut")]
        public string BankName => Kontodaten.cBankName;
    }
}
