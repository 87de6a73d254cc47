/*
 * Wraps one order linked to an incoming invoice so it can be shown as a list row, reading each
 * value from the wrapped order on every access. The two column properties carry a Display
 * attribute, whose name is looked up by key in EinkaufResources, plus a ListViewColumn header
 * text; neither sets a DisplayIndex or Width.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Beschaffungsverwaltung.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using prireTec.BusinessLayer.Beschaffungsverwaltung.Eingangsrechnungsliste;

namespace melveFen.Forms.Beschaffungsverwaltung.Eingangsrechnungsliste.Models;

public class EingangsrechnungBestellungViewModel : ViewModelBase<EingangsrechnungBestellungenBase>, IListViewCustomRendering
{
    private readonly EingangsrechnungBestellungenBase _bestellung;

    public EingangsrechnungBestellungViewModel(EingangsrechnungBestellungenBase bestellung) : base(bestellung)
    {
        _bestellung = bestellung;
    }

    /// <summary>
    /// Id of the wrapped order; unlike the two properties below, it carries no column attributes.
    /// </summary>
    public int LieferantenBestellungKey => _bestellung.Id;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Bestellnummer")]
    [ListViewColumn("BestellNr.")]
    public string EigeneBestellnummer => _bestellung.EigeneBestellnummer;

    [Display(ResourceType = typeof(EinkaufResources), Name = "ListViewColumn_Fremdbelegnummer")]
    [ListViewColumn("Fremdbelegnummer")]
    public string Fremdbelegnummer => _bestellung.Fremdbelegnummer;

    /// <summary>
    /// Left empty, so rows of this type get no per-row rendering changes.
    /// </summary>
    public void BeforeRender(ListViewRenderArgs args)
    {
    }
}
