using System.Collections.Generic;
using System.Windows.Forms;
using privaNix;
using talteNor.Actions;
using prireTec.Collections;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein
{
    /// <summary>
    /// The categories of an article as a tree with check boxes: checking or unchecking a category runs
    /// <see cref="ActionCheckedChanged"/> with it, which adds or removes the article's link to it.
    /// </summary>
    public class ArtikelKategorieArtikelForm : talteNor.cylatroForm.cylatroForm
    {
        public readonly cylatroAction<cylatroKategorie> ActionCheckedChanged = new cylatroAction<cylatroKategorie>();

        /// <summary>Each node of the tree with its category.</summary>
        public readonly Dictionary<TreeNode, cylatroKategorie> dctKategorieNodes = new Dictionary<TreeNode, cylatroKategorie>();

        private TreeView treeViewKategorien;
        private cylatroDialogFooter dialogFooter;

        public ArtikelKategorieArtikelForm()
        {
            InitializeComponent();
            var ok = dialogFooter.getButton(cylatroFooterType.OK);
            ok.DialogResult = DialogResult.OK;
            var cancel = dialogFooter.getButton(cylatroFooterType.Cancel);
            cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The article's links to its categories.</summary>
        public brireRix<cylatroKategorieartikel> DataSource { get; set; }

        /// <summary>The article whose categories are chosen.</summary>
        public jallaZa Artikel { get; set; }

        /// <summary>The top nodes of the category tree.</summary>
        public TreeNodeCollection Nodes => treeViewKategorien.Nodes;

        private void treeViewKategorien_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only a click or key press of the user runs the action, not the checks set while the tree is built.
            if (e.Action != TreeViewAction.Unknown && dctKategorieNodes.TryGetValue(e.Node, out cylatroKategorie oKategorie))
            {
                ActionCheckedChanged.Fire(oKategorie);
            }
        }

        private void InitializeComponent()
        {
            treeViewKategorien = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill, Name = nameof(treeViewKategorien) };
            treeViewKategorien.AfterCheck += treeViewKategorien_AfterCheck;
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "OK"));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, "Abbrechen"));
            Controls.Add(treeViewKategorien);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(400, 500);
            Name = nameof(ArtikelKategorieArtikelForm);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Kategorien";
        }
    }
}
