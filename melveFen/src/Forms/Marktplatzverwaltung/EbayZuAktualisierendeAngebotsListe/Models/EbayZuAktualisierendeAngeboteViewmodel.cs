/*
 * Wraps one eBay offer business object so a list view can show it as a row. Each public property
 * reads its value straight from the wrapped object, and its ListViewColumn attribute sets the
 * column's caption, width, position and visibility. CompareTo orders rows by title. BeforeRender
 * colours one cell when the offer's Fehler flag is set, and the static GetPropertyName reads a
 * column's bound property name.
 */
namespace melveFen.Forms.Marktplatzverwaltung.EbayZuAktualisierendeAngebotsListe.Models
{
    using System;
    using JetBrains.Annotations;
    using melveFen.Forms.Marktplatzverwaltung.CommonClasses;
    using prireTec.BusinessLayer.Marktplatzverwaltung.EbayZuAktualisierendeAngeboteListe;
    using CYLATRO.Common.Forms.ListView.Common;
    using CYLATRO.Framework.Core.Attributes.Helper.Forms;
    using System.Windows.Forms;

    public class EbayZuAktualisierendeAngeboteViewmodel : 
        ViewModelBase<EbayZuAktualisierendesAngebotBase>,
        IListViewCustomRendering,
        IComparable
    {
        /// <summary>
        /// The same instance that is passed to the base constructor. The getters read it on every
        /// call, so a change to the business object shows up the next time a property is read.
        /// </summary>
        private readonly EbayZuAktualisierendesAngebotBase _businessObject;

        public EbayZuAktualisierendeAngeboteViewmodel([NotNull] EbayZuAktualisierendesAngebotBase business)
            : base(business)
        {
            // [NotNull] is only an annotation, and the constructor does no null check. A null
            // argument would fail later, at the first property read.
            this._businessObject = business;
        }

        // Props
        #region

        [ListViewColumn("Angebotsnummer", Width = 100, DisplayIndex = 1)]
        public string ItemId
        {
            get { return this._businessObject.ItemId; }
        }

        [ListViewColumn("Angebotstitel", Width = 325, DisplayIndex = 2, SortOrder = SortOrder.Ascending)]
        public string Title
        {
            get { return this._businessObject.Title; }
        }

        /// <summary>
        /// Display indexes 3 to 13 each hold one bool flag of the business object, shown in that
        /// order after the offer number and the title.
        /// </summary>
        [ListViewColumn("Preise (außer Varkombis)", Width = 100, DisplayIndex = 3)]
        public bool Preise
        {
            get { return this._businessObject.Preise; }
        }

        [ListViewColumn("Angebotsmenge", Width = 100, DisplayIndex = 4)]
        public bool Angebotsmenge
        {
            get { return this._businessObject.Angebotsmenge; }
        }

        [ListViewColumn("eBay-Kategorien", Width = 100, DisplayIndex = 5)]
        public bool Kategorie
        {
            get { return this._businessObject.Kategorie; }
        }

        [ListViewColumn("Versand", Width = 100, DisplayIndex = 6)]
        public bool Versand
        {
            get { return this._businessObject.Versand; }
        }

        [ListViewColumn("Rückgabe", Width = 100, DisplayIndex = 7)]
        public bool Rueckgabe
        {
            get { return this._businessObject.Rueckgabe; }
        }

        [ListViewColumn("Zahlungsarten", Width = 100, DisplayIndex = 8)]
        public bool Zahlungsarten
        {
            get { return this._businessObject.Zahlungsarten; }
        }

        [ListViewColumn("Bilder/Beschreibung", Width = 100, DisplayIndex = 9)]
        public bool BilderOderBeschreibung
        {
            get { return this._businessObject.BilderOderBeschreibung; }
        }

        [ListViewColumn("Varkombi-Preise", Width = 100, DisplayIndex = 10)]
        public bool VarkombisPreis
        {
            get { return this._businessObject.VarkombisPreis; }
        }

        [ListViewColumn("Varkombis (ohne Preis)", Width = 100, DisplayIndex = 11)]
        public bool VarkombisNichtPreis
        {
            get { return this._businessObject.VarkombisNichtPreis; }
        }

        [ListViewColumn("Fahrzeug-/Motorradverwendungsliste", Width = 100, DisplayIndex = 12)]
        public bool Fahrzeugverwendungsliste
        {
            get { return this._businessObject.Fahrzeugverwendungsliste; }
        }

        [ListViewColumn("Sonstiges", Width = 100, DisplayIndex = 13)]
        public bool Rest
        {
            get { return this._businessObject.Rest; }
        }

        /// <summary>
        /// These four columns have no DisplayIndex and start hidden.
        /// </summary>
        [ListViewColumn("Marktplatz", Width = 70, Visibility = ListViewColumnVisibility.Hidden)]
        public string Plattform
        {
            get { return this._businessObject.Plattform; }
        }

        [ListViewColumn("eBay Konto", Width = 100, Visibility = ListViewColumnVisibility.Hidden)]
        public string EbayUserName
        {
            get { return this._businessObject.EbayUserName; }
        }

        [ListViewColumn("Artikelnummer", Width = 100, Visibility = ListViewColumnVisibility.Hidden)]
        public string Artikelnummer
        {
            get { return this._businessObject.Artikelnummer; }
        }

        [ListViewColumn("Interne Nummer", Width = 100, Visibility = ListViewColumnVisibility.Hidden)]
        public int Id
        {
            get { return this._businessObject.Id; }
        }

        /// <summary>
        /// Internal access to the wrapped object, for code in the same assembly that needs more
        /// than the column properties.
        /// </summary>
        internal EbayZuAktualisierendesAngebotBase BusinessObject
        {
            get { return this._businessObject; }
        }

        #endregion

        // Methods
        #region
        public int CompareTo(object obj)
        {
            // The "as" cast gives null for both a null argument and an object of another type.
            // Both cases throw, so mixed lists can't be sorted.
            var item = obj as EbayZuAktualisierendeAngeboteViewmodel;
            if (item == null)
            {
                throw new InvalidOperationException(string.Format(EncryptedStrings.Get(814064), typeof(EbayZuAktualisierendeAngeboteViewmodel).Name));
            }

            // An equal Id returns 0 before the titles are looked at. Two rows with the same Id
            // count as equal even if their titles differ.
            if (this.Id == item.Id)
            {
                return 0;
            }

            // Different Ids fall back to the titles, so two distinct offers with the same title
            // also return 0. Example: Id 5 "Alpha" against Id 7 "Beta" gives a negative value. The
            // result depends on the current thread culture.
            return string.Compare(this.Title, item.Title, StringComparison.CurrentCulture);
        }

        public void BeforeRender(ListViewRenderArgs args)
        {
            // The colour is set only for a column whose name matches the looked-up string and only
            // while Fehler is true. In every other case args is left unchanged.
            if (this._businessObject.Fehler && args.ColumnName == EncryptedStrings.Get(814768))
            {
                args.BackgroundColor = CommonColors.EbayAngebotsFehler;
            }
        }

        [CanBeNull]
        public static string GetPropertyName([CanBeNull] IListViewColumn column)
        {
            // Both a null column and a null or empty PropertyName give null, so callers never get
            // an empty string.
            if (column == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            return null;
        }
        #endregion
    }
}
