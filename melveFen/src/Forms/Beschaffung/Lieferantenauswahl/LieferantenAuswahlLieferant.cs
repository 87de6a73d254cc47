using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using melveFen.Forms.Beschaffung.Lieferantenauswahl.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Beschaffung.Lieferantenauswahl
{
    /// <summary>
    /// Repräsentiert einen einzelnen Eintrag aus Tabelle tLieferant.
    /// </summary>
    /// <remarks>
    /// Die Eingentschaften <see cref="CompanyName" />, <see cref="CompanyNameSuffix" />,
    ///  <see cref="ContactPerson" />, <see cref="Country" />, <see cref="DirectDiallingNumber" />, <see cref="Location" />,
    /// <see cref="OwnSupplierId" />, <see cref="Phonenumber" />, <see cref="Phostcode" />, <see cref="ShippingAmountOfExemption" />,
    /// und <see cref="SupplierNumber" /> sind "read only".
    /// </remarks>
    public sealed class LieferantenAuswahlLieferant
    {
        #region Properties
        /// <summary>
        /// Interne firmenname des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Firma")]
        [Column("cFirma")]
        [ListViewColumn("Firma", DisplayIndex = 1, IsEditable = false)]
        public string CompanyName { get; set; }

        /// <summary>
        /// Interne firmenname zusatz des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Firmenzusatz")]
        [Column("cFirmenZusatz")]
        [ListViewColumn("Firmenzusatz", DisplayIndex = 2, IsEditable = false)]
        public string CompanyNameSuffix { get; set; }

        /// <summary>
        /// Kontaktperson des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Kontaktperson")]
        [Column("cKontakt")]
        [ListViewColumn("Kontaktperson", DisplayIndex = 3, IsEditable = false)]
        public string ContactPerson { get; set; }

        /// <summary>
        /// Land des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Land")]
        [Column("cLand")]
        [ListViewColumn("Land", DisplayIndex = 8, IsEditable = false)]
        public string Country { get; set; }

        /// <summary>
        /// Telefon Durchwahl des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Telefon_Durchwahl")]
        [Column("cTelDurchwahl")]
        [ListViewColumn("Tel. Durchwahl", DisplayIndex = 5, IsEditable = false)]
        public string DirectDiallingNumber { get; set; }

        /// <summary>
        /// Ort des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Ort")]  
        [Column("cOrt")]
        [ListViewColumn("Ort", DisplayIndex = 7, IsEditable = false)]
        public string Location { get; set; }

        /// <summary>
        /// Eigene lieferantennummer des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Eigene_Lieferantennummer")]
        [Column("cLiefNr")]
        [ListViewColumn("Eigene Lieferantennummer", DisplayIndex = 10, IsEditable = false)]
        public string OwnSupplierId { get; set; }

        /// <summary>
        /// Rufnummer des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Telefon_Zentrale")]
        [Column("cTelZentralle")]
        [ListViewColumn("Tel. Zentrale", DisplayIndex = 4, IsEditable = false)]
        public string Phonenumber { get; set; }

        /// <summary>
        /// Postleitzahl des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_PLZ")]  
        [Column("cPLZ")]
        [ListViewColumn("PLZ", DisplayIndex = 6, IsEditable = false)]
        public string Phostcode { get; set; }

        /// <summary>
        /// Versandfrei ab des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Versandfrei_Ab")]
        [Column("fVersandfreiAb")]
        [ListViewColumn("Versandfrei ab", DisplayIndex = 9, IsEditable = false, ValueType = ListViewValueType.Float)]
        public float ShippingAmountOfExemption { get; set; }

        /// <summary>
        /// kLieferant
        /// </summary>
        [Column("kLieferant")]
        public int SupplierId { get; set; }

        /// <summary>
        /// Interne lieferantennummer des Lieferanten.
        /// </summary>
        [Display(ResourceType = typeof(LieferantenauswahlResources),
            Name = "LieferantenAuswahlLieferant_ListViewColumn_Lieferantennummer")]
        [Column("cLieferantID")]
        [ListViewColumn("Lieferantennummer", DisplayIndex = 0, IsEditable = false)]
        public string SupplierNumber { get; set; }

        #endregion
    }
}
