/*
 * Turns one supplier order (a BestellungBase) into a row of the order list. Each read-only
 * property forwards one field of the wrapped order. Its ListViewColumn attribute sets the caption,
 * position, width, visibility, sorting and value type, and its Display attribute names the
 * matching EinkaufResources entry. BeforeRender chooses the row background from the invoice,
 * closing, fulfillment and status data. BestellungKey exposes the order's integer Id, the kind of
 * key PositionslisteDataSource takes to load lines; that source loads only for keys above zero.
 * The static GetPropertyName reduces a list column to its property name or null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using melveFen.Classes.ListView;
using melveFen.Forms.Einkaufsverwaltung.Resources;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste;
using prireTec.classes.solsaTec;
using prireTec.DbaLayer.Einkaufsverwaltung.Repository;
using JetBrains.Annotations;
using CYLATRO.Wawi;
using mellaRel;

namespace melveFen.Forms.Einkaufsverwaltung.Bestellungsliste.Models
{
    /// <summary>
    /// Wraps one supplier order for the order list: each property marked with ListViewColumn
    /// becomes a column, and BeforeRender picks the row colour.
    /// </summary>
    public class BestellungViewModel : OverfillViewModelBase<prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungBase>, IListViewCustomRendering
    {
        /// <summary>
        /// This is the same order object handed to the base class. It is kept here with its
        /// concrete type so every column property can read the order's fields directly.
        /// </summary>
        private readonly prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungBase _bestellung;

        /// <summary>
        /// Expects a non-null order, because every property and BeforeRender read through it
        /// without a check.
        /// </summary>
        public BestellungViewModel(prireTec.BusinessLayer.Einkaufsverwaltung.Bestellungsliste.BestellungBase bestellung)
            : base(bestellung)
        {
            // The view model holds no copies of the values. Each property reads the order at the
            // moment it is called, so the row reflects the order's current state.
            _bestellung = bestellung;
        }

        #region Methods


        /// <summary>
        /// Static, and it does not depend on any order instance.
        /// </summary>
        [CanBeNull]
        public static string GetPropertyName([CanBeNull] IListViewColumn column)
        {
            // A missing column yields null rather than an exception, so callers can pass whatever
            // column they currently have.
            if (column == null)
            {
                return null;
            }

            // An empty PropertyName is treated like a missing one. Callers therefore need only a
            // null check and never see an empty string.
            if (!string.IsNullOrEmpty(column.PropertyName))
            {
                return column.PropertyName;
            }

            // Reached only when the column exists but has no usable property name.
            return null;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Cast to BusinessBase&lt;int&gt; to read the integer Id. This key is what a positions
        /// source needs to load this order's lines.
        /// </summary>
        public int BestellungKey => ((BusinessBase<int>)_bestellung).Id;

        #region ListViewColumn

        /// <summary>
        /// DisplayIndex fixes the default column order. "Erstellt am" is column 1, ahead of the
        /// order number at column 2. Keep the indices unique when adding columns.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("BestellNr.", DisplayIndex = 2, Width = 131, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bestellnummer")]
        public string Bestellnummer => _bestellung.Bestellnummer;

        /// <summary>
        /// The visible columns use DisplayIndex 1 through 17 with no gaps, so a new visible column
        /// would take 18. This column has no ValueType, unlike Lieferdatum.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Erstellt am", DisplayIndex = 1, Width = 110, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Erstellt_Am")]
        public DateTime? Erstellt => _bestellung.Erstellt;

        /// <summary>
        /// Shows the supplier's name as stored on the order, with no lookup done here.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Lieferant", DisplayIndex = 3, Width = 150, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant")]
        public string LieferantName => _bestellung.LieferantName;

        /// <summary>
        /// The text comes from StatusList, while BeforeRender looks up the colour for the same
        /// status code in StatusColorListEmpty. The two lookups are independent, so a code can have
        /// a caption but no colour, or the reverse.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Status", DisplayIndex = 7, Width = 106, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Status")]
        public string Status
        {
            // Looks the text up again on each read, since nothing is cached in the view model.
            get
            {
                // A status code missing from StatusList shows as an empty cell instead of
                // throwing.
                if (!cylatroLieferantenbestellung.StatusList.TryGetValue(_bestellung.Status, out var value))
                {
                    return string.Empty;
                }

                return value;
            }
        }

        /// <summary>
        /// Hidden columns are still sortable and can be shown by the user, so they need their
        /// attributes just like the visible ones.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("E-Mail am", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EMail_Am")]
        public DateTime? Gemailt => _bestellung.Gemailt;


        /// <summary>
        /// Like the e-mail column, this hidden column has no DisplayIndex or Width. Its placement
        /// and size are left to whatever the list uses for columns without them.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Fax am", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Fax_Am")]
        public DateTime? Gefaxt => _bestellung.Gefaxt;


        /// <summary>
        /// This is the third of the three hidden dispatch dates, beside e-mail and fax.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Druck am", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Druck_Am")]
        public DateTime? Gedruckt => _bestellung.Gedruckt;

        /// <summary>
        /// This is the only dunning field in the row: one nullable date, null when the order was
        /// never dunned.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Zuletzt angemahnt", DisplayIndex = 14, Width = 106, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Zuletzt_Angemahnt")]
        public DateTime? Angemahnt => _bestellung.Angemahnt;

        /// <summary>
        /// The caption says "Kommentar", but the value is the order's internal comment, not the
        /// print note shown in the hidden Druckanmerkung column.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Kommentar", DisplayIndex = 16, Width = 150, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Kommentar")]
        public string InternerKommentar => _bestellung.InternerKommentar;

        /// <summary>
        /// A plain string column with no ValueType, so it sorts as text.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Fremdbelegnummer", DisplayIndex = 12, Width = 106, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Fremdbelegnummer")]
        public string Fremdbelegnummer => _bestellung.Fremdbelegnummer;

        /// <summary>
        /// A bool column with no ValueType, and at 53 the narrowest visible column after "# Pos".
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Bestätigt", DisplayIndex = 15, Width = 53, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bestaetigt")]
        public bool Bestaetigt => _bestellung.Bestaetigt;

        /// <summary>
        /// ValueType Date makes the column show and sort by the date alone, while the created-at
        /// column keeps the full DateTime.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Lieferdatum", DisplayIndex = 11, Width = 68, Sortable = true,
           ValueType = CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewValueType.Date)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferdatum")]
        public DateTime? Lieferdatum => _bestellung.Lieferdatum;

        /// <summary>
        /// Hidden by default. This is the print note, distinct from the internal comment column.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Druckanmerkung", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Druckanmerkung")]
        public string DruckAnmerkung => _bestellung.DruckAnmerkung;

        /// <summary>
        /// Shows the warehouse name taken from the order, not from its lines.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Lager", DisplayIndex = 9, Width = 106, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lager")]
        public string WarenLagerName => _bestellung.WarenLagerName;


        /// <summary>
        /// A hidden export date, null when the order was not exported.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Export am", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Export_Am")]
        public DateTime? Exportiert => _bestellung.Exportiert;

        /// <summary>
        /// The user who created the order, hidden by default.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Anlagebenutzer", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Anlagebenutzer")]
        public string BenutzerName => _bestellung.BenutzerName;

        /// <summary>
        /// The number of the related sales order, visible at position 13.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Bezugs-Auftrags-Nr.", DisplayIndex = 13, Width = 146, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bezugs_Auftrag_Nummer")]
        public string BezugsAuftragsNummer => _bestellung.BezugsAuftragsNummer;

        /// <summary>
        /// The net and gross totals sit side by side at positions 4 and 5, and both are declared
        /// Decimal.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Summe Netto", DisplayIndex = 4, Width = 76, Sortable = true,
           ValueType = CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewValueType.Decimal)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Summe_Netto")]
        public decimal SummePositionenNetto => _bestellung.SummePositionenNetto;

        /// <summary>
        /// This is the gross counterpart of the net total just before it.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Summe Brutto", DisplayIndex = 5, Width = 78, Sortable = true,
           ValueType = CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewValueType.Decimal)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Summe_Brutto")]
        public decimal SummePositionenBrutto => _bestellung.SummePositionenBrutto;

        /// <summary>
        /// Declared Integer, matching the int value, so the column can sort numerically.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("# Pos", DisplayIndex = 6, Width = 40, Sortable = true,
           ValueType = CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewValueType.Integer)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Nummer_Position")]
        public int AnzahlPositionen => _bestellung.AnzahlPositionen;

        /// <summary>
        /// Quantities use Float while the totals use Decimal. Both still read decimal values from
        /// the order.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Menge geliefert", Visibility = ListViewColumnVisibility.Hidden, Sortable = true,
           ValueType = CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewValueType.Float)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Menge_Geliefert")]
        public decimal MengeGeliefert => _bestellung.MengeGeliefert;

        /// <summary>
        /// Declared Decimal like the money totals, not Float like the delivered and total quantity
        /// columns.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("% geliefert", DisplayIndex = 8, Width = 62, Sortable = true,
           ValueType = CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewValueType.Decimal)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Prozent_Geliefert")]
        public decimal ProzentGeliefert => _bestellung.ProzentGeliefert;


        /// <summary>
        /// This hidden total quantity pairs with the hidden delivered quantity. Both use Float even
        /// though the values are decimal.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Gesamtmenge", Visibility = ListViewColumnVisibility.Hidden, Sortable = true,
           ValueType = CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewValueType.Float)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Gesamtmenge")]
        public decimal Gesamtmenge => _bestellung.Gesamtmenge;

        /// <summary>
        /// The customer number, first of four hidden customer columns.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Kundennummer", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Kundennummer")]
        public string KundenNr => _bestellung.KundenNr;

        /// <summary>
        /// The customer's company, hidden by default like the other customer fields.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Firma Kunde", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Kunde_Firma")]
        public string KundeFirma => _bestellung.KundeFirma;

        /// <summary>
        /// The customer's first name, hidden by default.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Vorname Kunde", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Kunde_Vorname")]
        public string KundeVorname => _bestellung.KundeVorname;

        /// <summary>
        /// The customer's last name, completing the hidden customer columns.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Name Kunde", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Kunde_Name")]
        public string KundeName => _bestellung.KundeName;

        /// <summary>
        /// A nullable int with no ValueType given, unlike "# Pos", which is declared Integer.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Alter der Bestellung (Tage)", DisplayIndex = 10, Width = 113, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Alter_Der_Bestellung_In_Tagen")]
        public int? AlterBestellung => _bestellung.AlterBestellung;

        /// <summary>
        /// The last visible column at index 17, and the widest at 450.
        /// </summary>
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Lieferanschrift", DisplayIndex = 17, Width = 450, Sortable = true)]
        [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferanschrift")]
        public string Lieferanschrift => _bestellung.Lieferanschrift;

        /// <summary>
        /// Any positive InboundRefId marks an order from the fulfillment network. Zero or negative
        /// means an ordinary order.
        /// </summary>
        public bool IstDraderioBestellung => _bestellung.InboundRefId > 0;


        #endregion

        #endregion

        #region Custom Rendering

        /// <inheritdoc />
        public void BeforeRender(CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewRenderArgs args)
        {
            // The checks are ordered by priority, and only the first match colours the row. An
            // order with an incoming invoice stays green even when it is also manually closed or
            // came from the fulfillment network. Reordering these branches changes which colour
            // wins.
            if (_bestellung.HatEingangsrechnung)
            {
                // This is the highest-priority colour. An order with an incoming invoice gets
                // LawnGreen whatever its closing, fulfillment or status values are.
                args.BackgroundColor = (Color.LawnGreen);
            }
            else if (_bestellung.ManuellAbgeschlossen)
            {
                // Reached only for orders without an incoming invoice.
                args.BackgroundColor = (Color.Aquamarine);
            }
            else if (_bestellung.InboundRefId > 0)
            {
                // Uses the same InboundRefId > 0 test as IstDraderioBestellung, so the colour and that
                // flag always agree.
                args.BackgroundColor = (defines.CYLATRO_FULFILLMENT_COLOR);
            }
            else if (cylatroLieferantenbestellung.StatusColorListEmpty.TryGetValue(_bestellung.Status, out var color))
            {
                // Reached only when there is no invoice, no manual close and InboundRefId is zero
                // or below. For example, such an order whose status code is in
                // StatusColorListEmpty gets that colour, and one whose code is missing falls
                // through to Transparent.
                args.BackgroundColor = (color);
            }
            else
            {
                // Every branch sets BackgroundColor, so the row never keeps the value of a
                // previously rendered row.
                args.BackgroundColor = (Color.Transparent);
            }
        }

        #endregion
    }
}
