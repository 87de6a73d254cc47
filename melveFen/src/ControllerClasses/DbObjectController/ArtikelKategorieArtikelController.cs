using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.ControllerClasses.DbObjectController
{
    /// <summary>
    /// Wires the category assignment dialog to a bound list of category-article links and builds
    /// its category tree.
    /// </summary>
    public class ArtikelKategorieArtikelController
    {
        private readonly ArtikelKategorieArtikelForm _oKategorieArtikel;
        /// <summary>
        /// Initializes a new instance of the <see cref="ArtikelKategorieArtikelController"/> class.
        /// </summary>
        public ArtikelKategorieArtikelController()
        {
            _oKategorieArtikel = new ArtikelKategorieArtikelForm();
            _oKategorieArtikel.ActionCheckedChanged.Run += oKategorieArtikel_ActionCheckedChanged_Run;
        }

        /// <summary>
        /// OKategorieArtikels the action checked changed run.
        /// </summary>
        /// <param name="c">The c.</param>
        /// <param name="cylatroActionRunEventArgs">The <see cref="talteNor.Actions.cylatroActionRunEventArgs{cylatroKategorie}" /> instance containing the event data.</param>
        void oKategorieArtikel_ActionCheckedChanged_Run(object c, talteNor.Actions.cylatroActionRunEventArgs<cylatroKategorie> cylatroActionRunEventArgs)
        {
            // Checking a category toggles its link: an existing link for that category is removed,
            // otherwise one is added.
            if (_oKategorieArtikel.DataSource.Any(oKategorieArtikel => oKategorieArtikel.kKategorie == cylatroActionRunEventArgs.SelectedItem.kKategorie))
            {
                _oKategorieArtikel.DataSource.RemoveAll(oKategorieArtikel => oKategorieArtikel.kKategorie == cylatroActionRunEventArgs.SelectedItem.kKategorie);
            }
            else
            {
                // A new link takes the dialog's article, so the first category of an article
                // without links can be added as well.
                var oKategorieArtikel = new cylatroKategorieartikel();
                oKategorieArtikel.Kategorie = cylatroActionRunEventArgs.SelectedItem;
                oKategorieArtikel.Artikel = _oKategorieArtikel.Artikel;
                _oKategorieArtikel.DataSource.Add(oKategorieArtikel);
            }
        }

        /// <summary>
        /// Sets the article whose categories are chosen.
        /// </summary>
        public jallaZa Artikel
        {
            set { _oKategorieArtikel.Artikel = value; }
        }

        /// <summary>
        /// Sets the KategorieArtikel.
        /// </summary>
        /// <value>
        /// The KategorieArtikel.
        /// </value>
        public brireRix<cylatroKategorieartikel> KategorieArtikel
        {
            set
            {
                // The tree is built from this list, so assign it before the dialog is shown. The
                // article is only taken from a non-empty list.
                _oKategorieArtikel.DataSource = value;
                if (_oKategorieArtikel.DataSource.Any())
                    _oKategorieArtikel.Artikel = _oKategorieArtikel.DataSource[0].Artikel;
                // Each assignment adds nodes again, so setting the list a second time would add
                // duplicate nodes and dictionary keys.
                OrganizeTree();
            }
        }

        /// <summary>
        /// Runs this instance.
        /// </summary>
        /// <returns></returns>
        public bool Run()
        {
            return _oKategorieArtikel.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Organizes the tree.
        /// </summary>
        private void OrganizeTree()
        {
            // The whole category tree is loaded, and only categories whose parent key is 0 become
            // root nodes; children are added recursively.
            var oCategories = new cylatroKategorieList();
            oCategories.initWholeCategoryTree();
            foreach (var oKategorie in oCategories.Where(c => c.kOberKategorie == 0))
            {
                CreateNodes(oKategorie);
            }
        }

        /// <summary>
        /// Creates the nodes.
        /// </summary>
        /// <param name="c">The c.</param>
        /// <param name="e">The e.</param>
        private void CreateNodes(cylatroKategorie c, TreeNode e = null)
        {
            var oKategorie = c;
            var moneyNode = new TreeNode(oKategorie.cName);
            // The dictionary maps each node back to its category so that check events can find the
            // category.
            _oKategorieArtikel.dctKategorieNodes.Add(moneyNode, oKategorie);
            // A node starts checked when the article already has a link for that category.
            moneyNode.Checked = _oKategorieArtikel.DataSource.Any(oKategorieArtikel => oKategorieArtikel.kKategorie == oKategorie.kKategorie);

            if (e != null)
                e.Nodes.Add(moneyNode);
            else
                _oKategorieArtikel.Nodes.Add(moneyNode);

            if (oKategorie.UnterKategorien.Any())
            {
                foreach (var oKategorie1 in oKategorie.UnterKategorien)
                {
                    CreateNodes(oKategorie1, moneyNode);
                }
            }
        }
    }
}
