/*
 * One row of the marketplace list: a read-only name column, an editable "load" flag that raises
 * change notifications, and a SiteId that carries no column attribute. The control's select-all
 * and deselect-all buttons write the flag on each row.
 */
using melveFen.Forms.Ebay.EbayLeecher.Einstellungen.Resources;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using CYLATRO.Shared.Patterns.Observable;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Forms.Ebay.EbayLeecher.Einstellungen.LadeMarktplaetze;

internal class LadeMarktplaetzeColumnDefinition : ObservableObject, IListViewCustomRendering
{
    private bool _ebayMarktplatzLaden;

    [Display(ResourceType = typeof(EbayLeecherEinstellungenResources),
        Name = nameof(EbayLeecherEinstellungenResources.ListViewColumn_Marktplatz))]
    [ListViewColumn("Marktplatz", DisplayIndex = 1, IsEditable = false)]
    public string MarktplatzName { get; set; }

    [Display(ResourceType = typeof(EbayLeecherEinstellungenResources),
        Name = nameof(EbayLeecherEinstellungenResources.ListViewColumn_Marktplatz_Laden))]
    [ListViewColumn("Marktplatz laden", DisplayIndex = 2)]
    public bool EbayMarktplatzLaden
    {
        get => _ebayMarktplatzLaden;
        set
        {
            // Setting the same value again raises no notification, so a select-all click notifies
            // only for rows whose flag really changes.
            if (_ebayMarktplatzLaden == value)
                return;

            _ebayMarktplatzLaden = value;
            RaisePropertyChanged(nameof(EbayMarktplatzLaden));
        }
    }

    internal int SiteId { get; set; }

    public void BeforeRender(ListViewRenderArgs args)
    {
    }
}
