/*
 * Wraps one BestellungBase order as a row for a list view. The same object is handed to the
 * OverfillViewModelBase base and also kept locally. Each public property reads straight from the
 * wrapped order and holds no state of its own. The paired attributes give each column its resource
 * caption and its list layout: display position, width, sorting, whether it starts hidden, and how
 * values are formatted. Status is turned into display text through a lookup. BeforeRender picks
 * the row's background colour from the same order's flags and status.
 */
using System;
using System.Drawing;
using System.ComponentModel.DataAnnotations;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Bestellungsliste;
using prireTec.classes.solsaTec;
using mellaRel;

namespace melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Models;

/// <summary>
/// Read-only projection of one order; nothing here writes back to the wrapped BestellungBase.
/// </summary>
public class BestellungViewModel : OverfillViewModelBase<BestellungBase>, IListViewCustomRendering
{
	/// <summary>
	/// Kept as the concrete BestellungBase so the column getters can reach its members without
	/// going through the base class.
	/// </summary>
	private readonly BestellungBase _bestellungBase;

	public BestellungViewModel(BestellungBase bestellung) : base(bestellung)
	{
		_bestellungBase = bestellung;
	}

	/// <summary>
	/// Static helper that takes a column's bound property name from its PropertyName. Both a null
	/// column and a null or empty PropertyName return null, so callers must treat null as "no
	/// binding" and not as a usable name.
	/// </summary>
	public static string GetPropertyName(IListViewColumn? column)
	{
		if (column is null) return null!;
		if (!string.IsNullOrEmpty(column.PropertyName))
			return column.PropertyName;

		return null!;
	}

	/// <summary>
	/// Gets the key from the order's Id, seen through BusinessBase&lt;int&gt;. A positive value is
	/// what PositionslisteDataSource needs as BestellungKey before it loads any positions.
	/// </summary>
	public int BestellungKey => ((BusinessBase<int>)_bestellungBase).Id;

	/// <summary>
	/// Visible columns are placed by DisplayIndex: creation date comes first (1), the order number
	/// second (2) and the supplier third (3). Columns with Visibility Hidden carry no DisplayIndex
	/// or Width.
	/// </summary>
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Bestellnummer))]
	[ListViewColumn("BestellNr.", DisplayIndex = 2, Width = 131, Sortable = true)]
	public string Bestellnummer => _bestellungBase.Bestellnummer;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Erstellt_Am))]
	[ListViewColumn("Erstellt am", DisplayIndex = 1, Width = 110, Sortable = true)]
	public DateTime? Erstellt => _bestellungBase.Erstellt;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferant))]
	[ListViewColumn("Lieferant", DisplayIndex = 3, Width = 150, Sortable = true)]
	public string LieferantName => _bestellungBase.LieferantName;

	/// <summary>
	/// The raw status key is looked up in cylatroLieferantenbestellung.StatusList. A key that is
	/// not in the list shows as an empty string, not as the raw value and not as null.
	/// </summary>
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Status))]
	[ListViewColumn("Status", DisplayIndex = 7, Width = 106, Sortable = true)]
	public string Status =>
		cylatroLieferantenbestellung.StatusList.TryGetValue(_bestellungBase.Status, out string? status) 
			? status 
			: string.Empty;

	/// <summary>
	/// Hidden columns keep Sortable = true, so they can still be sorted once the user shows them.
	/// </summary>
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_EMail_Am))]
	[ListViewColumn("E-Mail am", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public DateTime? Gemailt => _bestellungBase.Gemailt;
 
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Fax_Am))]
	[ListViewColumn("Fax am", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public DateTime? Gefaxt => _bestellungBase.Gefaxt;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Druck_Am))]
	[ListViewColumn("Druck am", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public DateTime? Gedruckt => _bestellungBase.Gedruckt;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Zuletzt_Angemahnt))]
	[ListViewColumn("Zuletzt angemahnt", DisplayIndex= 14, Width = 106, Sortable = true)]
	public DateTime? Angemahnt => _bestellungBase.Angemahnt;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Kommentar))]
	[ListViewColumn("Kommentar", DisplayIndex = 16, Width = 150, Sortable = true)]
	public string InternerKommentar => _bestellungBase.InternerKommentar;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Fremdbelegnummer))]
	[ListViewColumn("Fremdbelegnummer", DisplayIndex= 12, Width = 106, Sortable = true)]
	public string Fremdbelegnummer => _bestellungBase.Fremdbelegnummer;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Bestaetigt))]
	[ListViewColumn("Bestätigt", DisplayIndex= 15, Width = 53, Sortable = true)]
	public bool Bestaetigt => _bestellungBase.Bestaetigt;

	/// <summary>
	/// DateField value type, unlike the other DateTime? columns, which give no ValueType.
	/// </summary>
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferdatum))]
	[ListViewColumn("Lieferdatum", DisplayIndex = 11, Width = 68, Sortable = true, ValueType = ListViewValueType.DateField)]
	public DateTime? Lieferdatum => _bestellungBase.Lieferdatum;
    
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Druckanmerkung))]
	[ListViewColumn("Druckanmerkung", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public string DruckAnmerkung => _bestellungBase.DruckAnmerkung;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lager))]
	[ListViewColumn("Lager", DisplayIndex = 9, Width = 106, Sortable = true)]
	public string WarenLagerName => _bestellungBase.WarenLagerName;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Export_Am))]
	[ListViewColumn("Export am", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public DateTime? Exportiert => _bestellungBase.Exportiert;
    
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Anlagebenutzer))]
	[ListViewColumn("Anlagebenutzer", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public string BenutzerName => _bestellungBase.BenutzerName;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Bezugs_Auftrag_Nummer))]
	[ListViewColumn("Bezugs-Auftrags-Nr.", DisplayIndex = 13, Width = 146, Sortable = true)]
	public string BezugsAuftragsNummer => _bestellungBase.BezugsAuftragsNummer;

	/// <summary>
	/// Currency formatting is applied to both the net and gross totals.
	/// </summary>
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Summe_Netto))]
	[ListViewColumn("Summe Netto", DisplayIndex = 4, Width = 76, Sortable = true, ValueType = ListViewValueType.Currency)]
	public decimal SummePositionenNetto => _bestellungBase.SummePositionenNetto;
    
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Summe_Brutto))]
	[ListViewColumn("Summe Brutto", DisplayIndex = 5, Width = 78, Sortable = true, ValueType = ListViewValueType.Currency)]
	public decimal SummePositionenBrutto => _bestellungBase.SummePositionenBrutto;
    
	/// <summary>
	/// Integer value type for the position count, placed sixth between the totals and the status.
	/// </summary>
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Nummer_Position))]
	[ListViewColumn("# Pos", DisplayIndex = 6, Width = 40, Sortable = true, ValueType = ListViewValueType.Integer)]
	public int AnzahlPositionen => _bestellungBase.AnzahlPositionen;
    
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Menge_Geliefert))]
	[ListViewColumn("Menge geliefert", Visibility = ListViewColumnVisibility.Hidden, Sortable = true, ValueType = ListViewValueType.Quantity)]
	public decimal MengeGeliefert => _bestellungBase.MengeGeliefert;
    
	/// <summary>
	/// The percentage is also formatted with the Currency value type, the same as the money totals.
	/// </summary>
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Prozent_Geliefert))]
	[ListViewColumn("% geliefert", DisplayIndex = 8, Width = 62, Sortable = true, ValueType = ListViewValueType.Currency)]
	public decimal ProzentGeliefert => _bestellungBase.ProzentGeliefert;
    
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Gesamtmenge))]
	[ListViewColumn("Gesamtmenge", Visibility = ListViewColumnVisibility.Hidden, Sortable = true, ValueType = ListViewValueType.Quantity)]
	public decimal Gesamtmenge => _bestellungBase.Gesamtmenge;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Kundennummer))]
	[ListViewColumn("Kundennummer", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public string KundenNr => _bestellungBase.KundenNr;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Kunde_Firma))]
	[ListViewColumn("Firma Kunde", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public string KundeFirma => _bestellungBase.KundeFirma;

	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Kunde_Vorname))]
	[ListViewColumn("Vorname Kunde", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public string KundeVorname => _bestellungBase.KundeVorname;
    
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Kunde_Name))]
	[ListViewColumn("Name Kunde", Visibility = ListViewColumnVisibility.Hidden, Sortable = true)]
	public string KundeName => _bestellungBase.KundeName;

	/// <summary>
	/// Nullable, so an order with no age value shows an empty cell instead of 0.
	/// </summary>
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Alter_Der_Bestellung_In_Tagen))]
	[ListViewColumn("Alter der Bestellung (Tage)", DisplayIndex = 10, Width = 113, Sortable = true)]
	public int? AlterBestellung => _bestellungBase.AlterBestellung;

	/// <summary>
	/// At width 450, this last column (DisplayIndex 17) is the widest in the list.
	/// </summary>
	[Display(ResourceType = typeof(EinkaufResources), Name = nameof(EinkaufResources.ListViewColumn_Lieferanschrift))]
	[ListViewColumn("Lieferanschrift", DisplayIndex = 17, Width = 450, Sortable = true)]
	public string Lieferanschrift => _bestellungBase.Lieferanschrift;
    /// <summary>
    /// True only when InboundRefId has a value greater than zero. A null, zero or negative
    /// InboundRefId all give false. It uses the same test as the third branch of BeforeRender.
    /// </summary>
    public bool IstDraderioBestellung => _bestellungBase.InboundRefId is not null && _bestellungBase.InboundRefId > 0;

    /// <summary>
    /// Called per row before drawing. The branches are checked in a fixed order and the first match
    /// wins. For example, an order that has an incoming invoice and is also manually closed is
    /// painted LawnGreen, not Aquamarine.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
	{
		// Having an incoming invoice outranks every other state, including a manual close and an
		// InboundRefId.
		if (_bestellungBase.HatEingangsrechnung)
		{
			args.BackgroundColor = Color.LawnGreen;
		}
		else if (_bestellungBase.ManuellAbgeschlossen)
		{
			args.BackgroundColor = Color.Aquamarine;
		}
        else if (_bestellungBase.InboundRefId is not null && _bestellungBase.InboundRefId > 0)
        {
            // Same condition as IstDraderioBestellung. It is only reached when there is no
            // incoming invoice and no manual close.
            args.BackgroundColor = defines.CYLATRO_FULFILLMENT_COLOR;
        }
        else
		{
			// Fallback: the colour comes from StatusColorListEmpty for the order's status. A
			// status with no entry there gives Color.Transparent, leaving the row without its own
			// colour.
			args.BackgroundColor = cylatroLieferantenbestellung.StatusColorListEmpty.TryGetValue(_bestellungBase.Status, out Color bgColor) ? bgColor : Color.Transparent;
		}
	}
}
