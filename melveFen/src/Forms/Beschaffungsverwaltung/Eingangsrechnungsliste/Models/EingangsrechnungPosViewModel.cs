/*
 * Wraps one position of an incoming invoice as a list row, reading every value from the wrapped
 * position on each access and computing nothing itself. Each column property pairs a
 * resource-backed Display name with a ListViewColumn header, a DisplayIndex that sets the column
 * order, and a Width. Declaration order does not decide placement: the supplier description,
 * declared fourth, is placed at index 11, after Hinweis at 10. The decimal price and tax columns
 * are flagged with the Currency value type. The two key properties have no column attributes and
 * identify the position and its article.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Eingangsrechnungsliste;

namespace melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models;

public class EingangsrechnungPosViewModel : ViewModelBase<EingangsrechnungPosBase>, IListViewCustomRendering
{
    private readonly EingangsrechnungPosBase _pos;

    public EingangsrechnungPosViewModel(EingangsrechnungPosBase pos) : base(pos)
    {
        _pos = pos;
    }

    /// <summary>
    /// Id of the wrapped position.
    /// </summary>
    public int EingangsrechnungPosKey => _pos.Id;
    /// <summary>
    /// Article id of the position; together with the key above, these are the only properties here
    /// without column attributes.
    /// </summary>
    public int ArtikelKey => _pos.ArtikelId;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Artikelnummer")]
    [ListViewColumn("ArtNr.", DisplayIndex = 1, Width = 120)]
    public string ArtNr => _pos.ArtNr;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant_Artikelnummer")]
    [ListViewColumn("Lief. ArtNr.", DisplayIndex = 2, Width = 124)]
    public string LieferantenArtNr => _pos.LieferantenArtNr;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Artikelname")]
    [ListViewColumn("Name", DisplayIndex = 3, Width = 140)]
    public string Name => _pos.Name;

    /// <summary>
    /// DisplayIndex 11 places this column between Hinweis (10) and HAN (12), even though it is
    /// declared fourth.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Lieferant_Artikelname")]
    [ListViewColumn("Lieferantenbezeichnung", DisplayIndex = 11, Width = 170)]
    public string LieferantenBezeichnung => _pos.LieferantenBezeichnung;

    /// <summary>
    /// Passed through unchanged from the position, so any scaling of the percentage shown under
    /// this header comes from the record itself.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_MwSt")]
    [ListViewColumn("MwSt in %", DisplayIndex = 6, Width = 85, ValueType = ListViewValueType.Currency)]
    public decimal MwSt => _pos.MwSt;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Einheit")]
    [ListViewColumn("Einheit", DisplayIndex = 9, Width = 52)]
    public string Einheit => _pos.Einheit;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto")]
    [ListViewColumn("EK netto", DisplayIndex = 4, Width = 57, ValueType = ListViewValueType.Currency)]
    public decimal EkNetto => _pos.EkNetto;

    /// <summary>
    /// The total is read from the position, not worked out here from EkNetto and Menge, so both
    /// values come from the record as stored.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Netto_Gesamt")]
    [ListViewColumn("EK netto gesamt", DisplayIndex = 5, Width = 99, ValueType = ListViewValueType.Currency)]
    public decimal EkNettoGesamt => _pos.EkNettoGesamt;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Brutto")]
    [ListViewColumn("EK brutto", DisplayIndex = 7, Width = 60, ValueType = ListViewValueType.Currency)]
    public decimal EkBrutto => _pos.EkBrutto;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_EK_Brutto_Gesamt")]
    [ListViewColumn("EK brutto gesamt", DisplayIndex = 8, Width = 101, ValueType = ListViewValueType.Currency)]
    public decimal EkBruttoGesamt => _pos.EkBruttoGesamt;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Hinweis")]
    [ListViewColumn("Hinweis", DisplayIndex = 10, Width = 200)]
    public string Hinweis => _pos.Hinweis;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_HAN")]
    [ListViewColumn("HAN", DisplayIndex = 12, Width = 150)]
    public string Han => _pos.Han;

    /// <summary>
    /// Menge is last in the column order at index 13, even though gross and net totals are listed
    /// before it.
    /// </summary>
    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Menge")]
    [ListViewColumn("Menge", DisplayIndex = 13, Width = 60)]
    public decimal Menge => _pos.Menge;

    /// <summary>
    /// Left empty, so position rows get no per-row rendering changes.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
    }
}
