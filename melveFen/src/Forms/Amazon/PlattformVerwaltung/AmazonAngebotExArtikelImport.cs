/*
 * Shows a dialog that gathers settings for an article import: a target category from a tree, a
 * warehouse, a tax class, a product group and two stock options. The constructor loads the active
 * root categories and their direct children. Expanding a node loads the next level down, so every
 * visible node can already show an expand sign. Clicking or expanding a node stores its key in
 * cKategorie. The Import button turns that key into oKategorie from the database and closes with
 * OK only when all checks pass, after which callers read the public properties.
 */
using System;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroListViewEx;
using privaNix;
using System.Linq;

namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    public partial class AmazonAngebotExArtikelImport : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Null until the Import button has been pressed; after a failed category lookup it holds
        /// an unfilled cylatroKategorie, and it is only checked as valid when DialogResult is OK.
        /// </summary>
        public cylatroKategorie Kategorie { get { return oKategorie; } }
        public bool BucheInWarenlager { get { return cbImportBestand.Checked; } }
        public bool MitLagerBestandArbeiten { get { return cbLagerbestand.Checked; } }
        /// <summary>
        /// btnImport_Click requires a warehouse selection only when BucheInWarenlager is true, so
        /// with the box unchecked this may return the empty fallback object.
        /// </summary>
        public cylatroWarenlager Warenlager
        {
            get
            {
                // Caches the cast item in oWarenLager. With no selection a new, unfilled
                // cylatroWarenlager is returned instead of null.
                cylatroComboBoxFilterItem item = (cylatroComboBoxFilterItem)this.cbWarenlager.SelectedItem;
                if (item != null && item.ValueObject != null)
                {
                    oWarenLager = (cylatroWarenlager)item.ValueObject;
                    return oWarenLager;
                }
                return new cylatroWarenlager();
            }
        }
        /// <summary>
        /// Like Warenlager, an empty object instead of null is returned when nothing is selected,
        /// so callers cannot tell "no selection" by a null check.
        /// </summary>
        public cylatroSteuerklasse Steuerklasse
        {
            get
            {
                cylatroComboBoxFilterItem item = (cylatroComboBoxFilterItem)this.cbSteuerklasse.SelectedItem;
                if (item != null && item.ValueObject != null)
                {
                    return (cylatroSteuerklasse)item.ValueObject;
                }
                return new cylatroSteuerklasse();
            }
        }

        public cylatroWarengruppe Warengruppe
        {
            get
            {
                cylatroComboBoxFilterItem item = (cylatroComboBoxFilterItem)this.cbWarengruppe.SelectedItem;
                if (item != null && item.ValueObject != null)
                {
                    return (cylatroWarengruppe)item.ValueObject;
                }
                return new cylatroWarengruppe();
            }
        }

        private cylatroKategorieList lKategorien = new cylatroKategorieList();
        private cylatroKategorie oKategorie;
        private cylatroWarenlager oWarenLager;
        private string cKategorie = "";

        public AmazonAngebotExArtikelImport(bool bAmazon = true)
        {
            InitializeComponent();
            this.cbLagerbestand.Visible = false;

            cbWarenlager.Init(ComboBoxDataSet.ComboBoxSelect.WarenLager);
            cbSteuerklasse.Init(ComboBoxDataSet.ComboBoxSelect.Steuerklasse);
            cbWarengruppe.Init(ComboBoxDataSet.ComboBoxSelect.Warengruppen, !bAmazon);

            // Root categories are rows with kOberkategorie = 0 and cAktiv = 'Y', named in the
            // standard language and sorted by nSort, then name; missing properties throw.
            lKategorien.fillListFromDB(string.Format(@"SELECT tKategorie.kKategorie, tKategorieSprache.cName 
                                                       FROM tKategorie 
										   JOIN tKategorieSprache ON tKategorie.kKategorie = tKategorieSprache.kKategorie
										   JOIN tSpracheUsed ON tKategorieSprache.kSprache = tSpracheUsed.kSprache
															 AND tSpracheUsed.nStandard = 1
                                                       WHERE kOberkategorie = 0 AND cAktiv = 'Y' 
                                                       ORDER BY nSort, tKategorieSprache.cName"), MissingPropertiesMode.Exception);
            // Each node's Name is the category key as text, which getUnterKategorien and the click
            // handler parse back; loading the children here lets roots show an expand sign.
            foreach (cylatroKategorie oKategorie in this.lKategorien)
            {
                TreeNode tn = tvKategorien.Nodes.Add(oKategorie.kKategorie.ToString(), oKategorie.cName);
                getUnterKategorien(tn);
            }
            // Setting Checked does not change cKategorie; a category only counts as chosen once a
            // node is clicked or expanded.
            if (tvKategorien.Nodes.Count > 0)
            {
                tvKategorien.Nodes[0].Checked = true;
            }

            if (!bAmazon)
            {
                cbImportBestand.Text = "Lagerbestand in angegebenes Lager übernehmen";
                this.Text = "Einstellungen für den Artikelimport";
            }
        }

        /// <summary>
        /// Adds only the direct children of tn. It returns early when tn already has child nodes,
        /// so repeated expands add no duplicates, or when tn.Name is not an integer key.
        /// </summary>
        private void getUnterKategorien(TreeNode tn)
        {
            if (tn.GetNodeCount(false) > 0)
            {
                return;
            }

            int kOberKategorie;
            if (!int.TryParse(tn.Name, out kOberKategorie))
            {
                return;
            }

            cylatroKategorieList lUnterK = new cylatroKategorieList();

            lUnterK.fillListFromDB(string.Format(@"SELECT tkategorie.kKategorie, tKategorieSprache.cName 
                                                            FROM tkategorie 
										   JOIN tKategorieSprache ON tKategorie.kKategorie = tKategorieSprache.kKategorie
										   JOIN tSpracheUsed ON tKategorieSprache.kSprache = tSpracheUsed.kSprache
															 AND tSpracheUsed.nStandard = 1
                                                            WHERE kOberKategorie = {0} AND cAktiv='Y' 
                                                            ORDER BY nSort, tKategorieSprache.cName", kOberKategorie), MissingPropertiesMode.Exception);
            foreach (cylatroKategorie oK in lUnterK)
            {
                // Children get the same Name-as-key scheme as the roots, e.g. category 17 gets
                // Name "17".
                TreeNode t = new TreeNode(oK.cName);
                t.Name = oK.kKategorie.ToString();
                tn.Nodes.Add(t);
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Abort, not Cancel, is what callers see when the user backs out.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // cKategorie stays empty until a node has been clicked or expanded.
            if (String.IsNullOrWhiteSpace(cKategorie))
            {
                cylatroMessageBox.Show("Bitte eine Kategorie auswählen", MessageBoxButtons.OK);
                return;
            }

            this.oKategorie = new cylatroKategorie();
            int kKategorie;
            // For a node named "17" this loads the row with kKategorie = 17; if parsing fails,
            // oKategorie stays unfilled and the check below shows the message.
            if (!String.IsNullOrWhiteSpace(cKategorie) && int.TryParse(cKategorie, out kKategorie))
            {
                oKategorie.fillFromDB(string.Format("Select * from tKategorie WHERE kKategorie = {0}", kKategorie));
            }
            if (!oKategorie.FilledFromDB)
            {
                cylatroMessageBox.Show("Bitte eine Kategorie auswählen", MessageBoxButtons.OK);
                return;
            }

            // A SelectedIndex of -1 means no warehouse is chosen; this is checked only when stock
            // is to be booked.
            if (cbImportBestand.Checked && cbWarenlager.SelectedIndex == -1)
            {
                cylatroMessageBox.Show("Bitte ein Warenlager auswählen", MessageBoxButtons.OK);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void tvKategorien_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.cKategorie = e.Node.Name;
        }

        private void tvKategorien_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Loads each child's own children now, so the children show an expand sign before they
            // are opened.
            if (e.Node.GetNodeCount(false) > 0)
            {
                foreach (TreeNode t in e.Node.Nodes)
                {
                    getUnterKategorien(t);
                }
            }

            // A left-click event is built for the expanded node, so expanding a node also selects
            // it as the import category.
            TreeNodeMouseClickEventArgs nm = new TreeNodeMouseClickEventArgs(e.Node, MouseButtons.Left, 1, 0, 0);
            this.tvKategorien_NodeMouseClick(sender, nm);
        }

        /// <summary>
        /// Lets the caller hide the stock-booking option, for example when no stock is imported.
        /// </summary>
        public void showBestandsCheckbox(bool bZeigeBox)
        {
            this.cbImportBestand.Visible = bZeigeBox;
        }
        public void showMitLagerBestandArbeitenCheckbox(bool bZeigeBox)
        {
            this.cbLagerbestand.Visible = bZeigeBox;
        }
    }
}
