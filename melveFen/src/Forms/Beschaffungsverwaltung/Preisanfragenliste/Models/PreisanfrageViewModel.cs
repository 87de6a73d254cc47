/*
 * Wraps a PreisanfrageBase business object as one read-only list row. Each public property reads
 * straight through to the wrapped object, and the attributed ones become list view columns whose
 * labels come from EinkaufResources. The same object goes to the OverfillViewModelBase constructor
 * and into a private field, and the properties read from that field.
 */
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Preisanfragenliste;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using System;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Beschaffungsverwaltung.Preisanfragenliste.Models
{
    /// <summary>
    /// Repräsentiert eine einzelne Preisanfrage (Lieferantenbestellung) fuer die Anzeige im ListView.
    /// Die ViewModel-Properties dienen als Anzeigeadapter: sie kapseln den Zugriff auf das
    /// Business-Objekt und stellen die Daten mit den erforderlichen Spaltenattributen fuer das ListView bereit.
    /// </summary>
    public class PreisanfrageViewModel : OverfillViewModelBase<PreisanfrageBase>, IListViewCustomRendering
    {
        /// <summary>
        /// The properties read from this field on every access instead of copying values at
        /// construction, so a row shows what the business object holds when it is read.
        /// </summary>
        private readonly PreisanfrageBase _preisanfrageBase;

        /// <summary>
        /// Initialisiert eine neue Instanz von <see cref="PreisanfrageViewModel"/>.
        /// </summary>
        /// <param name="business">Das zugrundeliegende Business-Objekt.</param>
        public PreisanfrageViewModel(PreisanfrageBase business) : base(business) 
        {
            _preisanfrageBase = business;
        }

        /// <summary>
        /// Needs no instance. It returns the column's PropertyName, or null when the column is null
        /// or its PropertyName is null or empty, so callers never get an empty string back.
        /// </summary>
        public static string? GetPropertyName(IListViewColumn? column)
        {
            if (column is null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            return null;
        }

        /// <summary>
        /// Has no ListViewColumn attribute, so it is not shown as a column; it exposes the business
        /// object's Id.
        /// </summary>
        public int PreisanfrageKey => _preisanfrageBase.Id;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_PreisanfrageNr")]
        [ListViewColumn("Preisanfrage")]
        public string Preisanfrage => _preisanfrageBase.Preisanfrage;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant")]
        [ListViewColumn("Lieferant")]
        public string Lieferant => _preisanfrageBase.Lieferant;

        /// <summary>
        /// This and the next three date columns are nullable and pass a missing value through as
        /// null.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Erstellt_Am")]
        [ListViewColumn("Erstellt am")]
        public DateTime? Erstellt => _preisanfrageBase.Erstellt;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Druck_Am")]
        [ListViewColumn("Gedruckt am")]
        public DateTime? Gedruckt => _preisanfrageBase.Gedruckt;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EMail_Am")]
        [ListViewColumn("E-Mail am")]
        public DateTime? Gemailt => _preisanfrageBase.Gemailt;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Fax_Am")]
        [ListViewColumn("Fax erstellt")]
        public DateTime? Gefaxt => _preisanfrageBase.Gefaxt;

        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Kommentar")]
        [ListViewColumn("Kommentar")]
        public string Kommentar => _preisanfrageBase.Kommentar;

        /// <summary>
        /// Declared as a column but hidden by default through its Visibility setting.
        /// </summary>
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bestaetigt")]
        [ListViewColumn("Bestätigt", Visibility = ListViewColumnVisibility.Hide)]
        public bool Bestaetigt => _preisanfrageBase.Bestaetigt;

        /// <summary>
        /// Empty, so rows get no custom rendering.
        /// </summary>
        public void BeforeRender(ListViewRenderArgs args)
        {
        }
    }
}
