/*
 * Shows the storage bins of one warehouse in a database-backed list view, limited to the warehouse
 * key given to the constructor and, optionally, to the bin size picked in the combo box. The
 * constructor must set up the list view in a fixed order before the first load: list ID, primary
 * keys, SQL frame, headers, warehouse filter, combo binding, then refreshData. The buttons work on
 * the selected rows. Delete sends one DELETE per row whose keys parse, print passes the bin keys
 * and a label template to the print manager, and the wizard gets the same warehouse key. After
 * each change the list is reloaded by running the query again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using melveFen.ControllerClasses;
using melveFen.Properties;
using prireTec;
using prireTec.classes.solsaTec;

using mellaRel.StructsAndEnums;
using privaNix;
using talteNor;
using System.Diagnostics;

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung
{
    /// <summary>
    /// The warehouse key is kept as text in kWarenLager, and the designer fields declared at the
    /// end are created by InitializeComponent, which the constructor calls first.
    /// </summary>
    public class WarenLagerPlatzVerwaltung : cylatroDialog
    {
        #region Constructors

        #region Public Constructors

        /// <summary>
        /// kWarenLager is the warehouse key as text; every query here parses it to an int before
        /// use.
        /// </summary>
        public WarenLagerPlatzVerwaltung(string kWarenLager)
        {
            InitializeComponent();
            // The key is stored unparsed, so each user converts it itself: the filter and delete
            // parse it to an int, and the wizard receives the string.
            this.kWarenLager = kWarenLager;

            // ListViewID 33 identifies this list's stored column settings, overriding the designer
            // value of 1; it must be set before the headers are registered with setListViewHeader.
            lvLagerplatz.ListViewID = 33;
            lvLagerplatz.SettingsColumnAvailable = SettingsColumn.Benutzerdefiniert;

            // Both keys are registered so getPK can return the bin key for each row in delete,
            // edit and print.
            lvLagerplatz.addSQLPK("tWarenLagerPlatz.kWarenLagerPlatz");
            lvLagerplatz.addSQLPK("tWarenLagerPlatz.kWarenLager");


            // The #SELECT#, #WHERE# and #GROUPBY# placeholders are filled by the list view from
            // the headers and filters added below.
            lvLagerplatz.setFrameSQL(
                "#SELECT# \r\n" +
                "                                    FROM tWarenLagerPlatz\r\n" +
                "                                    LEFT JOIN tWarenLagerGroesse ON tWarenLagerPlatz.kWarenLagerGroesse = tWarenLagerGroesse.kWarenLagerGroesse\r\n" +
                "                                    LEFT JOIN tWarenLager ON tWarenLagerPlatz.kWarenLager = tWarenLager.kWarenLager\r\n" +
                "                                    #WHERE# \r\n" +
                "                                    #GROUPBY#");


            // Headers are collected in this list and registered in one call below; each one pairs
            // a caption with the SQL column expression it selects.
            List<cylatroListViewHeader> lvHeader = new List<cylatroListViewHeader>();
            RoundHeader Round = new RoundHeader { Round = true, AnzahlStellen = 2 };


            //ID Header 1:
            cylatroListViewHeader ID = new cylatroListViewHeader(2, 1, "Kommentar", "tWarenLagerPlatz.cKommentar");
            ID.Removable = false;
            lvHeader.Add(ID);

            //ID Header 2:
            ID = new cylatroListViewHeader(3, 2, "LagerplatzGröße", "tWarenLagerGroesse.cName");
            ID.Removable = false;
            lvHeader.Add(ID);

            //ID Header 3:
            ID = new cylatroListViewHeader(4, 3, "Lager", "tWarenLager.cName AS Lagername");
            // The alias keeps the warehouse name apart from tWarenLagerGroesse.cName, which is
            // selected by the previous header in the same result set.
            ID.Removable = false;
            lvHeader.Add(ID);

            //ID Header 4:
            ID = new cylatroListViewHeader(5, 4, "Beschreibung Lager", "tWarenLager.cBeschreibung");
            ID.Removable = false;
            lvHeader.Add(ID);


            // Registration under ListViewID comes first, and generateEnabledHeaders and
            // showHeaders then work on that registered set.
            lvLagerplatz.setListViewHeader(lvHeader, lvLagerplatz.ListViewID);
            lvLagerplatz.generateEnabledHeaders();
            lvLagerplatz.showHeaders();

            // Only the parsed number goes into the SQL text; a non-numeric key becomes 0 and the
            // list then shows bins of warehouse 0.
            int nWarenLager;
            int.TryParse(kWarenLager, out nWarenLager);
            cylatroFilter oLVFilter = new cylatroFilter("tWarenLagerPlatz.kWarenLager=" + nWarenLager);
            lvLagerplatz.addFilter(oLVFilter);


            cbLagergroesse.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.WarenLagerGroesse,
                cylatroDruckvorlage.VorlagenTypen.Keine);
            // Must follow init so the size items exist; it ties each choice to a WHERE on
            // kWarenLagerPlatz.kWarenLagerGroesse in this list view.
            cbLagergroesse.PushSQLWhereIntoItems("tWarenLagerPlatz", "kWarenLagerGroesse", lvLagerplatz);

            // The first load runs only after the warehouse filter and the size binding are in
            // place, so even the initial query is already limited to this warehouse.
            lvLagerplatz.refreshData();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // The dialog closes with Abort rather than OK, so a caller that checks the result sees
            // Abort.
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void btnLPAdd_Click(object sender, EventArgs e)
        {
            cylatroMessageBox.Show("Todo");
        }

        private void btnLPEdit_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one selected row; zero or several selected show the same
            // message.
            if (lvLagerplatz.SelectedIndices.Count != 1)
            {
                cylatroMessageBox.Show("Sie können nur einen LagerPlatz auf einmal bearbeiten!");
                return;
            }
            // Given the count check above, index 0 is the single selected row.
            int selectedListIndex = lvLagerplatz.SelectedIndices[0];
            cylatroDataRow dRow = lvLagerplatz.getDataRow(selectedListIndex);
            string id = dRow.getPK("tWarenLagerPlatz.kWarenLagerPlatz");
        }

        #endregion

        #endregion

        #region Protected Methods

        /// <summary>
        /// Designer components are released only when disposing is true; base.Dispose runs in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the designer layout: the list fills the left, the action buttons sit in a column
        /// on the right, and each button is wired to its Click handler here, so a renamed handler
        /// must also be renamed in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung.WarenLagerPlatzVerwaltung));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.lvLagerplatz = new talteNor.cylatroListView();
            this.pnlFilter = new System.Windows.Forms.Panel();
            this.cbLagergroesse = new talteNor.cylatroComboBoxAmazon();
            this.btnDruck = new System.Windows.Forms.Button();
            this.btnLPAssistent = new System.Windows.Forms.Button();
            this.btnLPDelete = new System.Windows.Forms.Button();
            this.btnLPEdit = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnLPAdd = new System.Windows.Forms.Button();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Hier können Sie Ihre Lagerplätze verwalten";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(794, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "Lagerplatz Verwaltung";
            this.cylatroDialogHeader1.TextImage = global::melveFen.Properties.Resources.Wawi_Lagerplatz_Definition;
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // lvLagerplatz
            // 
            this.lvLagerplatz.AllowColumnReorder = true;
            this.lvLagerplatz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLagerplatz.AutoresizeLastColumn = false;
            this.lvLagerplatz.ColorsAvailable = null;
            this.lvLagerplatz.ColorsEnabled = null;
            this.lvLagerplatz.DoubleClickActivation = false;
            this.lvLagerplatz.EditierbareTextBoxOhneEvent = false;
            this.lvLagerplatz.FullRowSelect = true;
            this.lvLagerplatz.GridLines = true;
            this.lvLagerplatz.HideSelection = false;
            this.lvLagerplatz.ListViewID = 1;
            this.lvLagerplatz.Location = new System.Drawing.Point(12, 94);
            this.lvLagerplatz.Name = "lvLagerplatz";
            this.lvLagerplatz.OptSQL = null;
            this.lvLagerplatz.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Benutzerdefiniert;
            this.lvLagerplatz.Size = new System.Drawing.Size(659, 430);
            this.lvLagerplatz.SQLFrame = null;
            this.lvLagerplatz.SummaryControl = null;
            this.lvLagerplatz.TabIndex = 1;
            this.lvLagerplatz.URLtoHelp = "";
            this.lvLagerplatz.UseCompatibleStateImageBehavior = false;
            this.lvLagerplatz.UseCopyContextMenu = false;
            this.lvLagerplatz.UseDatabase = true;
            this.lvLagerplatz.View = System.Windows.Forms.View.Details;
            this.lvLagerplatz.VirtualMode = true;
            this.lvLagerplatz.VisibleRows = 60;
            // 
            // pnlFilter
            // 
            this.pnlFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFilter.BackColor = System.Drawing.Color.White;
            this.pnlFilter.Controls.Add(this.cbLagergroesse);
            this.pnlFilter.Location = new System.Drawing.Point(0, 56);
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(794, 32);
            this.pnlFilter.TabIndex = 2;
            // 
            // cbLagergroesse
            // 
            this.cbLagergroesse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbLagergroesse.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLagergroesse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLagergroesse.Filter = null;
            this.cbLagergroesse.FormattingEnabled = true;
            this.cbLagergroesse.ItemHeight = 17;
            this.cbLagergroesse.Location = new System.Drawing.Point(670, 3);
            this.cbLagergroesse.Name = "cbLagergroesse";
            this.cbLagergroesse.Size = new System.Drawing.Size(121, 23);
            this.cbLagergroesse.TabIndex = 0;
            this.cbLagergroesse.SelectedIndexChanged += new System.EventHandler(this.cbLagergroesse_SelectedIndexChanged);
            // 
            // btnDruck
            // 
            this.btnDruck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDruck.Location = new System.Drawing.Point(688, 233);
            this.btnDruck.Name = "btnDruck";
            this.btnDruck.Size = new System.Drawing.Size(94, 23);
            this.btnDruck.TabIndex = 0;
            this.btnDruck.Text = "Etikett drucken";
            this.btnDruck.UseVisualStyleBackColor = true;
            this.btnDruck.Click += new System.EventHandler(this.btnDruck_Click);
            // 
            // btnLPAssistent
            // 
            this.btnLPAssistent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLPAssistent.Location = new System.Drawing.Point(688, 181);
            this.btnLPAssistent.Name = "btnLPAssistent";
            this.btnLPAssistent.Size = new System.Drawing.Size(94, 46);
            this.btnLPAssistent.TabIndex = 0;
            this.btnLPAssistent.Text = "Lagerplatz\r\nAssistent";
            this.btnLPAssistent.UseVisualStyleBackColor = true;
            this.btnLPAssistent.Click += new System.EventHandler(this.btnLPAssistent_Click);
            // 
            // btnLPDelete
            // 
            this.btnLPDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLPDelete.Location = new System.Drawing.Point(688, 152);
            this.btnLPDelete.Name = "btnLPDelete";
            this.btnLPDelete.Size = new System.Drawing.Size(94, 23);
            this.btnLPDelete.TabIndex = 0;
            this.btnLPDelete.Text = "Löschen";
            this.btnLPDelete.UseVisualStyleBackColor = true;
            this.btnLPDelete.Click += new System.EventHandler(this.btnLPDelete_Click);
            // 
            // btnLPEdit
            // 
            this.btnLPEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLPEdit.Location = new System.Drawing.Point(688, 123);
            this.btnLPEdit.Name = "btnLPEdit";
            this.btnLPEdit.Size = new System.Drawing.Size(94, 23);
            this.btnLPEdit.TabIndex = 0;
            this.btnLPEdit.Text = "Bearbeiten...";
            this.btnLPEdit.UseVisualStyleBackColor = true;
            this.btnLPEdit.Click += new System.EventHandler(this.btnLPEdit_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(759, 12);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 23);
            this.btnHelp.TabIndex = 9;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // btnAbort
            // 
            this.btnAbort.BackColor = System.Drawing.SystemColors.Control;
            this.btnAbort.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAbort.Location = new System.Drawing.Point(692, 501);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(90, 23);
            this.btnAbort.TabIndex = 10;
            this.btnAbort.Text = "Schließen";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // btnLPAdd
            // 
            this.btnLPAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnLPAdd.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnLPAdd.Location = new System.Drawing.Point(688, 94);
            this.btnLPAdd.Name = "btnLPAdd";
            this.btnLPAdd.Size = new System.Drawing.Size(90, 23);
            this.btnLPAdd.TabIndex = 11;
            this.btnLPAdd.Text = "Hinzufügen";
            this.btnLPAdd.UseVisualStyleBackColor = true;
            this.btnLPAdd.Click += new System.EventHandler(this.btnLPAdd_Click);
            // 
            // WarenLagerPlatzVerwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(794, 529);
            this.Controls.Add(this.btnLPAdd);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.btnDruck);
            this.Controls.Add(this.btnLPAssistent);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnLPDelete);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.btnLPEdit);
            this.Controls.Add(this.lvLagerplatz);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MinimumSize = new System.Drawing.Size(810, 567);
            this.Name = "WarenLagerPlatzVerwaltung";
            this.Text = "Lagerplatz Verwaltung";
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Picking a size reloads the list, which then applies the WHERE that PushSQLWhereIntoItems
        /// tied to the chosen item.
        /// </summary>
        private void cbLagergroesse_SelectedIndexChanged(object sender, EventArgs e)
        {
            lvLagerplatz.refreshData();
        }

        /// <summary>
        /// Deletes each selected bin by its own key, limited to this warehouse so a row from
        /// another warehouse is never removed.
        /// </summary>
        private void btnLPDelete_Click(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate suspend redrawing while rows are deleted one at a time.
            lvLagerplatz.BeginUpdate();
            // Each selected index leads to its own statement. For example, selecting three bins in
            // warehouse 5 sends three DELETEs, each with kWarenLager =5 and its own
            // kWarenLagerPlatz.
            foreach (int selectedListIndex in lvLagerplatz.SelectedIndices)
            {
                cylatroDataRow dRow = lvLagerplatz.getDataRow(selectedListIndex);
                string id = dRow.getPK("tWarenLagerPlatz.kWarenLagerPlatz");
                int nWarenLager, nWarenLagerPlatz;
                // Rows whose keys do not parse are skipped rather than aborting the whole delete.
                if (!int.TryParse(kWarenLager, out nWarenLager) || !int.TryParse(id, out nWarenLagerPlatz))
                    continue;
                DB.executeCommandSQL("DELETE FROM tWarenLagerPlatz WHERE kWarenLager ="
                                     + nWarenLager + " AND kWarenLagerPlatz =" + nWarenLagerPlatz);
            }
            lvLagerplatz.EndUpdate();
            // refreshData after EndUpdate reloads the list so deleted rows disappear.
            lvLagerplatz.refreshData();

        }

        private void btnLPAssistent_Click(object sender, EventArgs e)
        {
            // The wizard gets the same warehouse key string, so it works on the warehouse shown in
            // this list.
            WarenLagerPlatzAssistent f = new WarenLagerPlatzAssistent(kWarenLager);
            // The list reloads only when the wizard reports OK; a cancelled wizard leaves it
            // unchanged.
            if (f.ShowDialog() == DialogResult.OK)
            {
                lvLagerplatz.refreshData();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Process.Start passes the address to the shell, which opens it with the system's
            // default handler.
            Process.Start("http://wiki.example/index.php?title=Hauptseite");
        }

        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The list view may append a copy entry as the last menu item; it is removed on close
            // so it is not added again each time the menu opens.
            if (contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1].Text.Contains("kopieren"))
            {
                contextMenuStrip1.Items.RemoveAt(contextMenuStrip1.Items.Count - 1);
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only the last item carries copy text in its Tag; null or empty tags copy nothing.
            if (e.ClickedItem == contextMenuStrip1.Items[contextMenuStrip1.Items.Count - 1]
                && (string)e.ClickedItem.Tag != "" && (string)e.ClickedItem.Tag != null)
            {
                try
                {
                    // SetText throws ExternalException when the clipboard is held by another
                    // process; the copy is then skipped.
                    Clipboard.SetText((string)e.ClickedItem.Tag);
                }
                catch (ExternalException) { }
            }
        }

        private void btnDruck_Click(object sender, EventArgs e)
        {
            try
            {
                // Keys stay as the strings returned by getPK and reach the print manager unparsed.
                List<string> kWarenLagerPlatz = new List<string>();

                // One key is added per selected row, in the order of SelectedIndices.
                foreach (int selectedListIndex in lvLagerplatz.SelectedIndices)
                {
                    cylatroDataRow dRow = lvLagerplatz.getDataRow(selectedListIndex);
                    kWarenLagerPlatz.Add(dRow.getPK("tWarenLagerPlatz.kWarenLagerPlatz"));
                }
                // Template type 320 selects the label template; with several rows, getScalar
                // decides which one is used.
                string kLLVorlage = DB.getScalar("SELECT kLLVorlage FROM tLLVorlage WHERE nTyp = 320");
                // An empty selection passes an empty list; any error during printing is shown
                // in a message.
                cylatroDruckManager.DruckeLagerplatzEtikett(kWarenLagerPlatz, kLLVorlage, DruckVorgang.Druck, "");
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the exception is not rethrown and the
                // dialog stays open.
                cylatroMessageBox.Show(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Container for non-control components such as contextMenuStrip1; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroListView lvLagerplatz;
        private Panel pnlFilter;
        private Button btnDruck;
        private Button btnLPAssistent;
        private Button btnLPDelete;
        private Button btnLPEdit;
        private cylatroComboBoxAmazon cbLagergroesse;
        private Button btnHelp;
        private ContextMenuStrip contextMenuStrip1;
        private Button btnAbort;
        private Button btnLPAdd;
        /// <summary>
        /// Warehouse key exactly as passed to the constructor; the filter and delete parse it, and
        /// the wizard receives it unchanged.
        /// </summary>
        private string kWarenLager;

    }
}
