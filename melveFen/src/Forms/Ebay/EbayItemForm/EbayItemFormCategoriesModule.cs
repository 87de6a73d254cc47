using System.Windows.Forms;
using melveFen.Classes;
using melveFen.Forms.Ebay.EbayItemForm.Resources;
using melveFen.Forms.Ebay.Modules;
using melveFen.Forms.Ebay.Resources;
using solsaTec = prireTec.classes.solsaTec;

#nullable disable
namespace melveFen.Forms.Ebay.EbayItemForm;

/// <summary>
/// The first or second eBay category of the item form (its tabs "Kategorie 1"/"Kategorie 2"; in no file, written from the
/// form's save and the resources' names): the marketplace's category tree (<see cref="EbayCategoriesTreeModule"/>), built
/// when its tab is first shown; the category chosen is the listing's <c>PrimaryCategoryId</c>/<c>SecondaryCategoryId</c>.
/// </summary>
public class EbayItemFormCategoriesModule
{
    private readonly solsaTec.cylatroEbay_item _oEbayItem;
    private readonly melveFen.Classes.Ebay.EbayHelper.Mode _oBaumMode = new melveFen.Classes.Ebay.EbayHelper.Mode();
    private readonly TabPage _tp;
    private readonly int _nKategorie;
    private EbayCategoriesTreeModule _oBaum;

    public EbayItemFormCategoriesModule(solsaTec.cylatroEbay_item oEbayItem, EbayHelper.Mode oMode, TabPage tp, int nKategorie)
    {
        _oEbayItem = oEbayItem;
        _oBaumMode.bAngeboteLaufende = oMode.bAngeboteLaufende;
        _tp = tp;
        _nKategorie = nKategorie;
    }

    /// <summary>Whether the tab's tree was built (the tab was shown).</summary>
    public bool bInitialized => _oBaum != null;

    private string cSpalte => _nKategorie == 1 ? "PrimaryCategoryId" : "SecondaryCategoryId";

    /// <summary>Builds the tree in the tab.</summary>
    public void Initialize()
    {
        if (bInitialized)
            return;
        _oBaum = new EbayCategoriesTreeModule(_nKategorie, _oEbayItem.SiteID, null, null);
        _oBaum.beschrifte(EbayResources.EbayItemFormCategoriesModule_Button_Suchen, "auswählen", "beibehalten", EbayResources.EbayItemFormCategoriesModule_Button_Kategorie_Entfernen);
        _tp.Controls.Add(_oBaum);
    }

    public void setCustomSettingsInCache()
    {
        // Stand-in: the category's item specifics (the module's attribute controls and their cache) are in no file.
    }

    /// <summary>The first category is required.</summary>
    public void validate(EbayHelper.Validation validation, bool bIstVaterartikel)
    {
        if (_nKategorie == 1 && (_oBaum?.GewaehlteKategorie ?? _oEbayItem.GetInt32OrDefault(cSpalte)) <= 0)
            validation.appendErrorMessage(EbayItemFormResources.EbayItemForm_Kategorie_Display_Keine);
    }

    /// <summary>The category chosen (or cleared) in the tree becomes the listing's.</summary>
    public void saveCategoryId()
    {
        if (_oBaum?.GewaehlteKategorie is int nKategorie)
            _oEbayItem.set(cSpalte, nKategorie);
    }

    /// <summary>Whether item specifics were saved.</summary>
    public bool saveCache()
    {
        // Stand-in: see setCustomSettingsInCache; nothing is kept.
        return false;
    }
}
