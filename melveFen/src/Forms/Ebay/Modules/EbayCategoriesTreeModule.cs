using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Ebay;
using melveFen.Forms.Ebay.Resources;
using prireTec;
using prireTec.classes.solsaTec;
using privaNix;

namespace melveFen.Forms.Ebay.Modules
{
    /// <summary>
    /// The choice of the first (1) or second (2) eBay category of listings: the category tree of one eBay marketplace
    /// (ebay_xx_categories), a search by category number, and whether the category is set to the chosen one, kept or
    /// cleared. <see cref="updateKategorieInDb"/> writes the choice into the listings (ebay_item.PrimaryCategoryId or
    /// SecondaryCategoryId); running listings are queued to be updated on eBay.
    /// </summary>
    public class EbayCategoriesTreeModule : UserControl
    {
        /// <summary>
        /// The categories of one marketplace, loaded once per parent and shared by the modules of one dialog.
        /// </summary>
        public class Encapsulator
        {
            private readonly Dictionary<int, List<cylatroEbay_xx_categories>> _dUnterkategorien = new Dictionary<int, List<cylatroEbay_xx_categories>>();

            public Encapsulator(int siteId)
            {
                SiteId = siteId;
            }

            public int SiteId { get; }

            /// <summary>The subcategories of the category (0: the main categories).</summary>
            public List<cylatroEbay_xx_categories> Unterkategorien(int nCategoryParentId)
            {
                if (!_dUnterkategorien.TryGetValue(nCategoryParentId, out List<cylatroEbay_xx_categories> lKategorien))
                {
                    var oListe = new cylatroEbay_xx_categoriesList();
                    oListe.getUnterKategorien(nCategoryParentId, SiteId);
                    _dUnterkategorien.Add(nCategoryParentId, lKategorien = oListe.ToList());
                }

                return lKategorien;
            }
        }

        private readonly int _nKategorie;
        private readonly Encapsulator _oEncapsulator;
        private readonly EbayHelper.Mode _oMode;
        private readonly GroupBox gb = new GroupBox { Dock = DockStyle.Fill };
        private readonly TextBox tbSuche = new TextBox { Name = "tbSuche", Dock = DockStyle.Fill };
        private readonly Button btnSearch = new Button { Name = "btnSearch", AutoSize = true };
        private readonly TreeView tv = new TreeView { Name = "tv", Dock = DockStyle.Fill, HideSelection = false };
        private readonly Label lblKategorie = new Label { Name = "lblKategorie", Dock = DockStyle.Fill, AutoSize = true };
        private readonly RadioButton rbSetzen = new RadioButton { Name = "rbSetzen", AutoSize = true };
        private readonly RadioButton rbBeibehalten = new RadioButton { Name = "rbBeibehalten", AutoSize = true, Checked = true };
        private readonly RadioButton rbLoeschen = new RadioButton { Name = "rbLoeschen", AutoSize = true };
        private cylatroEbay_xx_categories _oGewaehlt;

        public EbayCategoriesTreeModule(int nKategorie, int siteId, Encapsulator oEncapsulator, EbayHelper.Mode ebayMode)
        {
            _nKategorie = nKategorie;
            _oEncapsulator = oEncapsulator ?? new Encapsulator(siteId);
            _oMode = ebayMode;
            Dock = DockStyle.Fill;

            var tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.Controls.Add(tbSuche, 0, 0);
            tlp.Controls.Add(btnSearch, 1, 0);
            tlp.Controls.Add(tv, 0, 1);
            tlp.SetColumnSpan(tv, 2);
            tlp.Controls.Add(lblKategorie, 0, 2);
            tlp.SetColumnSpan(lblKategorie, 2);
            var flpAuswahl = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            flpAuswahl.Controls.AddRange(new Control[] { rbSetzen, rbBeibehalten, rbLoeschen });
            tlp.Controls.Add(flpAuswahl, 0, 3);
            tlp.SetColumnSpan(flpAuswahl, 2);
            gb.Text = nKategorie + ". eBay-Kategorie";
            gb.Controls.Add(tlp);
            Controls.Add(gb);

            foreach (cylatroEbay_xx_categories oKategorie in _oEncapsulator.Unterkategorien(0))
            {
                tv.Nodes.Add(Knoten(oKategorie));
            }

            tv.BeforeExpand += (sender, e) => LadeUnterknoten(e.Node);
            tv.AfterSelect += (sender, e) => tv_AfterSelect(e.Node);
            btnSearch.Click += (sender, e) => btnSearch_Click();
            foreach (RadioButton rb in new[] { rbSetzen, rbBeibehalten, rbLoeschen })
            {
                rb.CheckedChanged += (sender, e) => processRadioButtons();
            }

            processRadioButtons();
        }

        /// <summary>
        /// Whether the listings' category is to be written: cleared, or set to a valid chosen category.
        /// </summary>
        public bool bSetzenOderLoeschen => rbLoeschen.Checked || rbSetzen.Checked && _oGewaehlt != null;

        /// <summary>The category chosen: 0 when it is cleared, none when it is kept (the item form writes it into its listing).</summary>
        public int? GewaehlteKategorie => rbLoeschen.Checked ? 0 : (rbSetzen.Checked && _oGewaehlt != null ? _oGewaehlt.CategoryId : (int?)null);

        /// <summary>Labels the search button and the three choices.</summary>
        public void beschrifte(string cSuchen, string cAuswaehlen, string cBeibehalten, string cLoeschen)
        {
            btnSearch.Text = cSuchen;
            rbSetzen.Text = cAuswaehlen;
            rbBeibehalten.Text = cBeibehalten;
            rbLoeschen.Text = cLoeschen;
        }

        /// <summary>
        /// Writes the choice into the listings: the chosen category, or 0 when it is cleared; nothing when it is kept.
        /// Running listings are queued (ebay_geaenderte_laufende_angebote) to be updated on eBay.
        /// </summary>
        public void updateKategorieInDb(ICollection<int> enblEbayItemPks)
        {
            if (!bSetzenOderLoeschen || enblEbayItemPks.Count == 0)
            {
                return;
            }

            string cSpalte = _nKategorie == 1 ? "PrimaryCategoryId" : "SecondaryCategoryId";
            int nCategoryId = rbLoeschen.Checked ? 0 : _oGewaehlt.CategoryId;
            pelriTix[] aItems = DB.CreateAnonymousParameters("kItem", enblEbayItemPks).ToArray();
            string cItems = string.Join(", ", aItems.Select(p => p.ParameterName));
            DB.executeCommandSQL($"UPDATE ebay_item SET {cSpalte} = @CategoryId WHERE kItem IN ({cItems})",
                aItems.Concat(new[] { new pelriTix("@CategoryId", nCategoryId) }).ToArray());
            if (_oMode != null && _oMode.bAngeboteLaufende)
            {
                DB.executeCommandSQL($"DELETE FROM ebay_geaenderte_laufende_angebote WHERE kItem IN ({cItems});"
                    + $" INSERT INTO ebay_geaenderte_laufende_angebote (kItem) SELECT kItem FROM ebay_item WHERE kItem IN ({cItems})", aItems);
            }
        }

        private static TreeNode Knoten(cylatroEbay_xx_categories oKategorie)
        {
            var oKnoten = new TreeNode(oKategorie.CategoryName) { Tag = oKategorie, Name = oKategorie.CategoryId.ToString() };
            // A placeholder lets the node be expanded; its subcategories are loaded then.
            oKnoten.Nodes.Add(new TreeNode());
            return oKnoten;
        }

        private void LadeUnterknoten(TreeNode oKnoten)
        {
            if (oKnoten.Nodes.Count == 1 && oKnoten.Nodes[0].Tag == null)
            {
                oKnoten.Nodes.Clear();
                foreach (cylatroEbay_xx_categories oKategorie in _oEncapsulator.Unterkategorien(((cylatroEbay_xx_categories)oKnoten.Tag).CategoryId))
                {
                    oKnoten.Nodes.Add(Knoten(oKategorie));
                }
            }
        }

        /// <summary>Only a category without subcategories takes listings; marking any other one is no choice.</summary>
        private void tv_AfterSelect(TreeNode oKnoten)
        {
            LadeUnterknoten(oKnoten);
            _oGewaehlt = oKnoten.Nodes.Count == 0 ? (cylatroEbay_xx_categories)oKnoten.Tag : null;
            if (_oGewaehlt == null)
            {
                lblKategorie.Text = EbayResources.EbayCategoriesTreeModule_tv_AfterSelect___ungültig_;
                return;
            }

            rbSetzen.Checked = true;
            processRadioButtons();
        }

        private void processRadioButtons()
        {
            if (rbBeibehalten.Checked)
            {
                lblKategorie.Text = EbayResources.EbayCategoriesTreeModule_processRadioButtons__Beibehalten_;
            }
            else if (rbLoeschen.Checked)
            {
                lblKategorie.Text = EbayResources.EbayCategoriesTreeModule_processRadioButtons__Löschen_;
            }
            else if (_oGewaehlt != null)
            {
                lblKategorie.Text = string.Format(EbayResources.EbayCategoriesTreeModule_setKategorie_Kategorie__0____1_, _oGewaehlt.CategoryId, _oGewaehlt.CategoryName);
            }
            else
            {
                lblKategorie.Text = EbayResources.EbayCategoriesTreeModule_tv_AfterSelect__Keine_Kategorie_ausgewählt_;
            }
        }

        /// <summary>Opens the tree down to the category with the number entered and marks it.</summary>
        private void btnSearch_Click()
        {
            var oPfad = new cylatroEbay_xx_categoriesList();
            if (int.TryParse(tbSuche.Text.Trim(), out int nCategoryId))
            {
                oPfad.getPfad(nCategoryId, _oEncapsulator.SiteId);
            }

            if (oPfad.Count == 0 || oPfad.Last().CategoryId != nCategoryId)
            {
                cylatroMessageBox.Show(string.Format(EbayResources.EbayCategoriesTreeModule_btnSearch_Click_Kategorie_nicht_gefunden___Kategorie__0__, tbSuche.Text.Trim()),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            TreeNodeCollection oEbene = tv.Nodes;
            TreeNode oKnoten = null;
            foreach (cylatroEbay_xx_categories oKategorie in oPfad)
            {
                if (oKnoten != null)
                {
                    LadeUnterknoten(oKnoten);
                    oKnoten.Expand();
                    oEbene = oKnoten.Nodes;
                }

                oKnoten = oEbene[oKategorie.CategoryId.ToString()];
                if (oKnoten == null)
                {
                    return;
                }
            }

            tv.SelectedNode = oKnoten;
        }
    }
}
