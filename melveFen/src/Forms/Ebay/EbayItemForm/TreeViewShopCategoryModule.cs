using System.Linq;
using System.Windows.Forms;
using prireTec;
using solsaTec = prireTec.classes.solsaTec;

#nullable disable
namespace melveFen.Forms.Ebay.EbayItemForm;

/// <summary>
/// A shop category of the item form (its "Shop-Kategorie" tab; in no file, written from the form's save): the eBay shop
/// categories of the account (<c>ebay_shop_category</c>) as a tree; the one chosen is the listing's
/// <c>StoreCategoryID</c> or <c>StoreCategory2ID</c> (the column names are named by no file and chosen).
/// </summary>
public class TreeViewShopCategoryModule
{
    private readonly solsaTec.cylatroEbay_item _oEbayItem;
    private readonly TreeView _tv;
    private readonly string _cSpalte;

    public TreeViewShopCategoryModule(solsaTec.cylatroEbay_item oEbayItem, TreeView tv, string cSpalte, bool bAlphabetisch)
    {
        _oEbayItem = oEbayItem;
        _tv = tv;
        _cSpalte = cSpalte;
        var lKategorien = new cylatroObjectList<solsaTec.cylatroEbay_shop_category>();
        lKategorien.fillListFromDB("SELECT * FROM ebay_shop_category WHERE kEbayUser = @kEbayUser ORDER BY " + (bAlphabetisch ? "Name" : "nOrder"), true,
            new pelriTix("@kEbayUser", oEbayItem.kEbayuser));
        long nGewaehlt = oEbayItem.GetInt32OrDefault(cSpalte);
        _tv.Nodes.Clear();
        _tv.Nodes.Add(new TreeNode(Resources.EbayItemFormResources.EbayItemForm_TreeNode_Keine_Shop_Kategorie) { Tag = 0L });
        FuegeEin(_tv.Nodes, lKategorien, 0, nGewaehlt);
        if (_tv.SelectedNode == null)
            _tv.SelectedNode = _tv.Nodes[0];
    }

    private void FuegeEin(TreeNodeCollection oKnoten, cylatroObjectList<solsaTec.cylatroEbay_shop_category> lKategorien, long nParent, long nGewaehlt)
    {
        foreach (solsaTec.cylatroEbay_shop_category oKategorie in lKategorien.Where(k => k.ParentCategory == nParent && k.CategoryID != nParent))
        {
            var oNeu = new TreeNode(oKategorie.Name) { Tag = oKategorie.CategoryID };
            oKnoten.Add(oNeu);
            if (oKategorie.CategoryID == nGewaehlt)
                _tv.SelectedNode = oNeu;
            FuegeEin(oNeu.Nodes, lKategorien, oKategorie.CategoryID, nGewaehlt);
        }
    }

    /// <summary>The chosen shop category becomes the listing's.</summary>
    public void save()
    {
        if (_tv.SelectedNode?.Tag is long nKategorie)
            _oEbayItem.set(_cSpalte, nKategorie);
    }
}
