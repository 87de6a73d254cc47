/*
 * Adapts a supplier business object for a list view. Each property passes a field of the wrapped
 * LieferantBase to a column, and the Display attributes pull captions from EinkaufResources. The
 * first ten columns are visible by default. The last six are declared Hidden. The class also
 * implements IListViewCustomRendering, so it can tint its own row before it is drawn. The same
 * supplier object is also handed to OverfillViewModelBase.
 */
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Einkaufsverwaltung.Resources;
using prireTec.BusinessLayer.Einkaufsverwaltung.Lieferantenliste;
using JetBrains.Annotations;
using System.ComponentModel.DataAnnotations;
using System.Drawing;

namespace melveFen.Forms.Einkaufsverwaltung.Lieferantenliste.Models
{
    public class LieferantViewModel : OverfillViewModelBase<LieferantBase>, IListViewCustomRendering
    {
        /// <summary>
        /// Kept here as well as being passed to the base constructor, so that properties can read
        /// the supplier's fields directly.
        /// </summary>
        private readonly LieferantBase lieferant;

        public LieferantViewModel( LieferantBase lieferant )
            : base( lieferant )
        {
            this.lieferant = lieferant;
        }

        /// <summary>
        /// Returns the property name a column is bound to, treating a missing column and an empty
        /// name alike. For example, a null column gives null, a column with PropertyName "" gives
        /// null, and a column with "Firma" gives "Firma". Callers therefore only need to check for
        /// null.
        /// </summary>
        [CanBeNull]
        public static string GetPropertyName( [CanBeNull] IListViewColumn column )
        {
            if (column == null)
                return null;

            if (!string.IsNullOrEmpty( column.PropertyName ))
                return column.PropertyName;

            return null;
        }

        /// <summary>
        /// Has no column attribute, so it is available to code but not listed as a column.
        /// </summary>
        public int LieferantKey =>
            this.lieferant.Id;

        /// <summary>
        /// These columns set neither DisplayIndex nor Width, unlike the contact view model. Their
        /// order and width come from whatever the ListViewColumn attribute defaults to.
        /// </summary>
        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Lieferantennummer" )]
        [ListViewColumn( "Lieferantennummer" )]
        public string Lieferantennummer =>
            this.lieferant.Lieferantennummer;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Firma" )]
        [ListViewColumn( "Firma" )]
        public string Firma =>
            this.lieferant.Firma;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Firmenzusatz" )]
        [ListViewColumn( "Firmenzusatz" )]
        public string FirmaZusatz =>
            this.lieferant.FirmaZusatz;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Kontakt" )]
        [ListViewColumn( "Kontakt" )]
        public string Kontakt =>
            this.lieferant.Kontakt;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Telefon_Zentrale" )]
        [ListViewColumn( "Tel. Zentrale" )]
        public string TelZentrale =>
            this.lieferant.TelZentrale;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Telefon_Durchwahl" )]
        [ListViewColumn( "Tel. Durchwahl" )]
        public string TelDurchwahl =>
            this.lieferant.TelDurchwahl;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Fax" )]
        [ListViewColumn( "Fax" )]
        public string Fax =>
            this.lieferant.Fax;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Ort" )]
        [ListViewColumn( "Ort" )]
        public string Ort =>
            this.lieferant.Ort;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Land" )]
        [ListViewColumn( "Land" )]
        public string Land =>
            this.lieferant.Land;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Eigene_Kundennummer" )]
        [ListViewColumn( "Eigene Kundennummer" )]
        public string EigeneKundennummer =>
            this.lieferant.EigeneKundennummer;

        /// <summary>
        /// From here on, every column is declared Hidden, so it is not shown by default.
        /// </summary>
        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_PLZ" )]
        [ListViewColumn( "PLZ", Visibility = ListViewColumnVisibility.Hidden )]
        public string Plz =>
            this.lieferant.Plz;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Strasse" )]
        [ListViewColumn( "Straße", Visibility = ListViewColumnVisibility.Hidden )]
        public string Strasse =>
            this.lieferant.Strasse;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_EMail" )]
        [ListViewColumn( "E-Mail", Visibility = ListViewColumnVisibility.Hidden )]
        public string EMail =>
            this.lieferant.EMail;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Sprache_Lieferanten" )]
        [ListViewColumn( "Sprache des Lieferanten", Visibility = ListViewColumnVisibility.Hidden )]
        public string Sprache =>
            this.lieferant.Sprache;

        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_Anmerkung" )]
        [ListViewColumn( "Anmerkung", Visibility = ListViewColumnVisibility.Hidden )]
        public string Anmerkung =>
            this.lieferant.Anmerkung;

        /// <summary>
        /// Besides being a hidden column, this flag drives the row colour in BeforeRender.
        /// </summary>
        [Display( ResourceType = typeof( EinkaufResources ), Name = "ListViewColumn_CYLATRO_Fulfillment" )]
        [ListViewColumn( "CYLATRO-Fulfillment", Visibility = ListViewColumnVisibility.Hidden )]
        public bool IstCylatroFulfillment =>
            this.lieferant.IstCylatroFulfillment;

        /// <summary>
        /// Called with the row's render arguments. Fulfillment suppliers get a PowderBlue
        /// background. For all other suppliers the arguments are left unchanged, so any default
        /// colour stays in place.
        /// </summary>
        public void BeforeRender( ListViewRenderArgs args )
        {
            if (this.IstCylatroFulfillment)
            {
                args.BackgroundColor = Color.PowderBlue;
            }
        }
    }
}
