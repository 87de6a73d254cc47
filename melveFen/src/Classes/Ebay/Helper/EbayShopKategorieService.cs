/*
 * Builds a WinForms tree of eBay shop categories from a flat list, under a synthetic root node
 * whose CategoryID is 0. Each node's children are the categories whose ParentCategory equals its
 * ID. A label shows the number nNr and the selected node's name, or a "none" text when the
 * selection is not a leaf. Save returns the selected leaf's ID, or 0 otherwise, and stores it in
 * NewValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Ebay.Resources;
using prireTec.classes;
using prireTec.classes.solsaTec;


namespace melveFen.Classes.Ebay.Helper;
public class EbayShopKategorieService
{
    private readonly TreeView _tv;
    private readonly Label _lb;
    private readonly int nNr;
    private readonly cylatroEbay_shop_categoryList lShopCategories;
    private TreeNode _tnInitial;

    public EbayShopKategorieService(TreeView tv, Label lb, int nNr, cylatroEbay_shop_categoryList lShopCategories)
    {
        _tv                 = tv;
        _lb                 = lb;
        this.nNr            = nNr;
        this.lShopCategories  = lShopCategories;
        // Keeps the selected node highlighted while the tree lacks focus.
        tv.HideSelection    = false;

        TreeNode aRoot =
            new()
            {
                Text = EbayResources.EbayShopKategorieService_EbayShopKategorieService_keine_Shop_Kategorie,
                Tag  = new cylatroEbay_shop_category { CategoryID = 0 }
            };

        tv.Nodes.Add(aRoot);

        BuildTree(aRoot);

        aRoot.Expand();
        tv.SelectedNode = aRoot;
        // Called directly because the AfterSelect handler is attached only afterwards.
        SetKategorieDisplay();

        tv.AfterSelect += tv_AfterSelect;
    }

    public long Save()
    {
        if (_tv.SelectedNode == null)
        {
            throw new Exception(EbayResources.EbayShopKategorieService_Save_Kein_Knoten_ausgewählt_);
        }

        // A node with children yields 0, as does a childless root, whose ID is 0.
        return NewValue = _tv.SelectedNode.Nodes.Count == 0 ? ((cylatroEbay_shop_category)_tv.SelectedNode.Tag).CategoryID : 0;
    }

    /// <summary>
    /// Depth-first: a node's children are added before the walk descends into each of them.
    /// </summary>
    private void BuildTree(TreeNode tn)
    {
        long categoryId  = ((cylatroEbay_shop_category)tn.Tag).CategoryID;
        tn.Expand();
        _tnInitial = tn;
        tn.Nodes.AddRange(GetChildNodes(categoryId));

        foreach (TreeNode tnChild in tn.Nodes)
        {
            BuildTree(tnChild);
        }
    }

    private TreeNode[] GetChildNodes(long nParentCategoryId)
    {
        IEnumerable<cylatroEbay_shop_category> lChild = lShopCategories.Where(oShopCategory => oShopCategory.ParentCategory == nParentCategoryId);
        // The ordering within each sibling group is Name or nOrder, chosen by a global option.
        lChild = GlobalOptions.EbaySortShopCategoriesAlphabetically ? lChild.OrderBy(oShopCategory => oShopCategory.Name) : lChild.OrderBy(oShopCategory => oShopCategory.nOrder);

        return lChild.Select(oShopCategory => new TreeNode { Text = oShopCategory.Name, Tag = oShopCategory }).ToArray();
    }

    private void tv_AfterSelect(object sender, TreeViewEventArgs e)
    {
        SetKategorieDisplay();
    }

    private void SetKategorieDisplay()
    {
        _lb.Text = string.Format(EbayResources.EbayShopKategorieService_SetKategorieDisplay_Kategorie__0____1_,
            nNr, _tv.SelectedNode == null || !IsValidCategory(_tv.SelectedNode) ? EbayResources.EbayShopKategorieService_SetKategorieDisplay__keine_ : _tv.SelectedNode.Text);
    }

    private bool IsValidCategory(TreeNode tn)
    {
        // The root never counts as a category, even with no children.
        return tn != _tv.Nodes[0] && tn.Nodes.Count == 0;
    }

    public static string ToString(Label t1)
    {
        return t1.Text;
    }

    public long NewValue { get; set; }
}
