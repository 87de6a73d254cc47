/*
 * Shows a dialog for choosing a first and a second eBay category for a set of items, using two
 * category tree modules placed side by side that share one encapsulator for the site. When OK is
 * clicked and either module has a pending set or delete, the user is asked to confirm. On
 * confirmation, both modules write their choice to the database for the given item keys. Declining
 * resets the result so the dialog stays open.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Ebay.Modules;
using melveFen.Classes.Ebay;
using System.Collections.Generic;
using System.Drawing;
using privaNix;

namespace melveFen.Forms.Ebay.Plattform
{
    public class EbayKategorienAuswaehlen : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// A null enblEbayItemPks is replaced by an empty list, so both update calls always receive
        /// a collection.
        /// </summary>
        public EbayKategorienAuswaehlen(ICollection<int> enblEbayItemPks, int siteId, EbayHelper.Mode ebayMode)
        {
            InitializeComponent();
            DoubleBuffered = true;

            Button okBtn = df.getButton(cylatroFooterType.Accept);
            okBtn.TabIndex = 0;
            okBtn.DialogResult = DialogResult.OK;
            AcceptButton = okBtn;
            Button cancelBtn = df.getButton(cylatroFooterType.Cancel);
            cancelBtn.TabIndex = 1;
            cancelBtn.DialogResult = DialogResult.Cancel;

            // Both tree modules get this single encapsulator, created once for siteId.
            var encapsulator = new EbayCategoriesTreeModule.Encapsulator(siteId);

            EbayCategoriesTreeModule oEbayCategoriesTreeModule1 = new EbayCategoriesTreeModule(1, siteId, encapsulator, ebayMode);
            // The access keys differ between the two modules (S and u for search, for example) so
            // the shortcuts don't clash in one form.
            oEbayCategoriesTreeModule1.beschrifte("&Suchen", "Aus&wählen", "&Beibehalten", "Lösch&en");
            tlp.Controls.Add(oEbayCategoriesTreeModule1, 0, 0);

            EbayCategoriesTreeModule oEbayCategoriesTreeModule2 = new EbayCategoriesTreeModule(2, siteId, encapsulator, ebayMode);
            oEbayCategoriesTreeModule2.beschrifte("S&uchen", "Auswä&hlen", "Be&ibehalten", "&Löschen");
            tlp.Controls.Add(oEbayCategoriesTreeModule2, 1, 0);

            if (enblEbayItemPks == null)
            {
                enblEbayItemPks = new List<int>();
            }

            df.ClickedOK += (sender, args) => {
                // If neither module flags a change, OK closes the dialog without any database
                // writes.
                if (oEbayCategoriesTreeModule1.bSetzenOderLoeschen || oEbayCategoriesTreeModule2.bSetzenOderLoeschen)
                {
                    if (cylatroMessageBox.Show("Kategorien wirklich setzen/löschen?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        Cursor = Cursors.WaitCursor;
                        oEbayCategoriesTreeModule1.updateKategorieInDb(enblEbayItemPks);
                        oEbayCategoriesTreeModule2.updateKategorieInDb(enblEbayItemPks);
                        Cursor = Cursors.Default;
                    }
                    else
                    {
                        // Resetting to None cancels the OK result, so the user can adjust the
                        // selection.
                        this.DialogResult = DialogResult.None;
                    }
                }
            };

        }

        #region Vom Designer generierter Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayKategorienAuswaehlen));
            this.dh = new privaNix.cylatroDialogHeader();
            this.df = new privaNix.cylatroDialogFooter();
            this.tlp = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // dh
            // 
            this.dh.BackColor = System.Drawing.Color.White;
            this.dh.Description = "Wählen oder löschen Sie eine 1. und/oder 2. eBay-Kategorie oder behalten Sie dies" +
    "e bei.";
            this.dh.Dock = System.Windows.Forms.DockStyle.Top;
            this.dh.HelpImage = null;
            this.dh.HelpText = "";
            this.dh.HelpUrl = "";
            this.dh.Location = new System.Drawing.Point(0, 0);
            this.dh.Margin = new System.Windows.Forms.Padding(0);
            this.dh.Name = "dh";
            this.dh.Size = new System.Drawing.Size(641, 50);
            this.dh.TabIndex = 2;
            this.dh.Text = "eBay-Kategorien setzen";
            this.dh.TextImage = ((System.Drawing.Image)(resources.GetObject("dh.TextImage")));
            this.dh.TextResourceName = "";
            // 
            // df
            // 
            this.df.BackColor = System.Drawing.SystemColors.Control;
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons"))));
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons1"))));
            this.df.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.df.Location = new System.Drawing.Point(0, 577);
            this.df.Name = "df";
            this.df.Size = new System.Drawing.Size(641, 42);
            this.df.TabIndex = 0;
            this.df.Text = "cylatroDialogFooter1";
            // 
            // tlp
            // 
            this.tlp.ColumnCount = 2;
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp.Location = new System.Drawing.Point(0, 50);
            this.tlp.Name = "tlp";
            this.tlp.RowCount = 1;
            this.tlp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp.Size = new System.Drawing.Size(641, 527);
            this.tlp.TabIndex = 1;
            // 
            // EbayKategorienAuswaehlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 619);
            this.Controls.Add(this.tlp);
            this.Controls.Add(this.df);
            this.Controls.Add(this.dh);
            this.MinimumSize = new System.Drawing.Size(657, 657);
            this.Name = "EbayKategorienAuswaehlen";
            this.Text = "eBay-Kategorien setzen";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent never assigns components, which is why Dispose checks it for null.
        /// </summary>
        private IContainer components;
        private cylatroDialogHeader dh;
        private cylatroDialogFooter df;
        private TableLayoutPanel tlp;

        #endregion
    }
}
