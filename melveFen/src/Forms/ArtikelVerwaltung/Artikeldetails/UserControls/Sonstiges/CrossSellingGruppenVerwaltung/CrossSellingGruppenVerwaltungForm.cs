/*
 * Edits a list of cylatroXsellgruppe rows in a DataGridView and closes with OK or Cancel. After
 * each data binding, only the kSprache, cName and cBeschreibung columns stay visible. The caller
 * sets DataSource before showing the form, and the grid edits the rows of that same collection.
 */
using System.Windows.Forms;
using privaNix;
using prireTec.Collections;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.CrossSellingGruppenVerwaltung
{
    /// <summary>
    /// The editor of <see cref="CrossSellingGruppenVerwaltungController"/>: one row per language with the group's name and
    /// description.
    /// </summary>
    public class CrossSellingGruppenVerwaltungForm : talteNor.cylatroForm.cylatroForm
    {
        private DataGridView gridGruppen;
        private cylatroDialogFooter dialogFooter;

        public CrossSellingGruppenVerwaltungForm()
        {
            InitializeComponent();
            // Giving the footer buttons dialog results closes the modal form with that result.
            // Enter and Escape act as OK and Cancel.
            var ok = dialogFooter.getButton(cylatroFooterType.OK);
            ok.DialogResult = DialogResult.OK;
            var cancel = dialogFooter.getButton(cylatroFooterType.Cancel);
            cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public brireRix<cylatroXsellgruppe> DataSource
        {
            get { return (brireRix<cylatroXsellgruppe>)gridGruppen.DataSource; }
            set { gridGruppen.DataSource = value; }
        }

        /// <summary>
        /// Runs after each binding and hides every generated column except the three. Comparing
        /// against nameof keeps the check tied to the property names.
        /// </summary>
        private void gridGruppen_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn oSpalte in gridGruppen.Columns)
            {
                oSpalte.Visible = oSpalte.DataPropertyName == nameof(cylatroXsellgruppe.kSprache)
                    || oSpalte.DataPropertyName == nameof(cylatroXsellgruppe.cName)
                    || oSpalte.DataPropertyName == nameof(cylatroXsellgruppe.cBeschreibung);
            }
        }

        private void InitializeComponent()
        {
            gridGruppen = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, Name = nameof(gridGruppen) };
            gridGruppen.DataBindingComplete += gridGruppen_DataBindingComplete;
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "OK"));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, "Abbrechen"));
            Controls.Add(gridGruppen);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(500, 300);
            Name = nameof(CrossSellingGruppenVerwaltungForm);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Cross-Selling-Gruppe";
        }
    }
}
