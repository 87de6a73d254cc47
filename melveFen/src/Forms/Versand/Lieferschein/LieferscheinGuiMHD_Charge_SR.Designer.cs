namespace melveFen.Forms.Versand.Lieferschein
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using privaNix;
    using prireTec.classes.solsaTec;
    using mellaRel.StructsAndEnums;

    public partial class LieferscheinGuiMHD_Charge_SR
    {
        private IContainer components;

        private cylatroDialogHeader cylatroDialogHeader1;

        private cylatroDialogFooter footer;

        private SplitContainer SplitContainerNL;

        private GroupBox gBoxGesamt;

        private TableLayoutPanel tableLayoutPanel1;

        private GroupBox gBoxVerfuegbar;

        private talteNor.cylatroListViewEx.cylatroListViewEx dataVerfuegbar;

        private GroupBox gBoxMHDnoetig;

        private talteNor.cylatroListViewEx.cylatroListViewEx dataMHDnoetig;

        private Button button2;

        private talteNor.cylatroTextBox tBoxLagerbestand;

        private GroupBox groupBox1;

        private talteNor.cylatroListViewEx.cylatroListViewEx dataNL;

        private Label lblMengeOut;

        private Label lblMengenMHDtext;

        private Panel panel1;

        private Button button4;

        private Button button3;

        private Label lblGesamtsumme;

        private cylatroLieferscheinpos m_oPos;

        private cylatroBestellstueckliste m_oStueck;

        private double m_dMultimehrwert;

        private double m_dSumme;

        private double m_dPosDBMenge;

        private double m_dPosLagerbestand;

        private string sBezeichnungAllgemeinLBNL;

        private string sAusgangsbezeichnungAllgemeinLBNL;

        private string sRestBezeichnungNL;

        private bririLiaList oFreieMHDs;

        private bririLiaList oMarkierteMHDS;

        private cylatroWarenlagereingangList lWareneingaenge;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(LieferscheinGuiMHD_Charge_SR));
            this.footer = new cylatroDialogFooter();
            this.SplitContainerNL = new SplitContainer();
            this.gBoxGesamt = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.gBoxVerfuegbar = new GroupBox();
            this.dataVerfuegbar = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.gBoxMHDnoetig = new GroupBox();
            this.dataMHDnoetig = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.panel1 = new Panel();
            this.button4 = new Button();
            this.button3 = new Button();
            this.lblGesamtsumme = new Label();
            this.button2 = new Button();
            this.tBoxLagerbestand = new talteNor.cylatroTextBox();
            this.groupBox1 = new GroupBox();
            this.dataNL = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lblMengeOut = new Label();
            this.lblMengenMHDtext = new Label();
            this.cylatroDialogHeader1 = new cylatroDialogHeader();
            ((ISupportInitialize)this.SplitContainerNL).BeginInit();
            this.SplitContainerNL.Panel1.SuspendLayout();
            this.SplitContainerNL.Panel2.SuspendLayout();
            this.SplitContainerNL.SuspendLayout();
            this.gBoxGesamt.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gBoxVerfuegbar.SuspendLayout();
            this.gBoxMHDnoetig.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.footer.BackColor = SystemColors.Control;
            this.footer.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject("footer.OKButton"));
            this.footer.Buttons.Add((cylatroFooterItem)componentResourceManager.GetObject("footer.CancelButton"));
            this.footer.Dock = DockStyle.Bottom;
            this.footer.Location = new Point(0, 424);
            this.footer.Name = "footer";
            this.footer.Size = new Size(857, 45);
            this.footer.TabIndex = 1;
            this.footer.Text = "cylatroDialogFooter1";
            this.SplitContainerNL.Dock = DockStyle.Fill;
            this.SplitContainerNL.Location = new Point(0, 50);
            this.SplitContainerNL.Name = "SplitContainerNL";
            this.SplitContainerNL.Orientation = Orientation.Horizontal;
            this.SplitContainerNL.Panel1.Controls.Add(this.gBoxGesamt);
            this.SplitContainerNL.Panel2.Controls.Add(this.groupBox1);
            this.SplitContainerNL.Size = new Size(857, 374);
            this.SplitContainerNL.SplitterDistance = 191;
            this.SplitContainerNL.TabIndex = 2;
            this.gBoxGesamt.Controls.Add(this.tableLayoutPanel1);
            this.gBoxGesamt.Controls.Add(this.lblGesamtsumme);
            this.gBoxGesamt.Controls.Add(this.button2);
            this.gBoxGesamt.Controls.Add(this.tBoxLagerbestand);
            this.gBoxGesamt.Dock = DockStyle.Fill;
            this.gBoxGesamt.Location = new Point(0, 0);
            this.gBoxGesamt.Name = "gBoxGesamt";
            this.gBoxGesamt.Size = new Size(857, 191);
            this.gBoxGesamt.TabIndex = 0;
            this.gBoxGesamt.TabStop = false;
            this.gBoxGesamt.Text = "Vorhandene Seriennummern";
            this.tableLayoutPanel1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Controls.Add(this.gBoxVerfuegbar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gBoxMHDnoetig, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Location = new Point(6, 46);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 206f));
            this.tableLayoutPanel1.Size = new Size(839, 139);
            this.tableLayoutPanel1.TabIndex = 4;
            this.gBoxVerfuegbar.Controls.Add(this.dataVerfuegbar);
            this.gBoxVerfuegbar.Dock = DockStyle.Fill;
            this.gBoxVerfuegbar.Location = new Point(3, 3);
            this.gBoxVerfuegbar.Name = "gBoxVerfuegbar";
            this.gBoxVerfuegbar.Size = new Size(393, 133);
            this.gBoxVerfuegbar.TabIndex = 0;
            this.gBoxVerfuegbar.TabStop = false;
            this.gBoxVerfuegbar.Text = "verfügbare Seriennummern";
            this.dataVerfuegbar.AllowColumnReorder = true;
            this.dataVerfuegbar.AutoEvents = true;
            this.dataVerfuegbar.AutoResizeLastColumn = false;
            this.dataVerfuegbar.DataCountSummary = "";
            this.dataVerfuegbar.Dock = DockStyle.Fill;
            this.dataVerfuegbar.DontMoveEditControl = false;
            this.dataVerfuegbar.DontUseNotEditableRows = false;
            this.dataVerfuegbar.EditableCellColor = Color.LightPink;
            this.dataVerfuegbar.FilterVerunden = true;
            this.dataVerfuegbar.FullRowSelect = true;
            this.dataVerfuegbar.GridLines = true;
            this.dataVerfuegbar.HeaderImageWidth = 16;
            this.dataVerfuegbar.HelpButton = null;
            this.dataVerfuegbar.HelpURL = "ArtikeleditSeriennummernliste";
            this.dataVerfuegbar.HelpURLMulti = null;
            this.dataVerfuegbar.HideSelection = false;
            this.dataVerfuegbar.InitalCheckedStatus = true;
            this.dataVerfuegbar.ItemHeight = 16;
            this.dataVerfuegbar.CYLATROCheckBoxes = false;
            this.dataVerfuegbar.cylatroListViewItems = new ListViewItem[0];
            this.dataVerfuegbar.cylatroObjectType = null;
            this.dataVerfuegbar.ListViewID = 0;
            this.dataVerfuegbar.Location = new Point(3, 16);
            this.dataVerfuegbar.Name = "dataVerfuegbar";
            this.dataVerfuegbar.NotEditableRows = (List<int>)componentResourceManager.GetObject("dataVerfuegbar.NotEditableRows");
            this.dataVerfuegbar.OptSQL = (List<string>)componentResourceManager.GetObject("dataVerfuegbar.OptSQL");
            this.dataVerfuegbar.RefreshAllowed = true;
            this.dataVerfuegbar.SaveButton = null;
            this.dataVerfuegbar.SettingsColumnAvailable = SettingsColumn.None;
            this.dataVerfuegbar.ShowEditToolTip = false;
            this.dataVerfuegbar.ShowEditToolTipDuration = 2000;
            this.dataVerfuegbar.Size = new Size(387, 114);
            this.dataVerfuegbar.SQLFrame = null;
            this.dataVerfuegbar.SQLOverFill = (List<string>)componentResourceManager.GetObject("dataVerfuegbar.SQLOverFill");
            this.dataVerfuegbar.SummaryControl = null;
            this.dataVerfuegbar.TabIndex = 0;
            this.dataVerfuegbar.ToggleWhiteAndGray = false;
            this.dataVerfuegbar.UseCompatibleStateImageBehavior = false;
            this.dataVerfuegbar.View = View.Details;
            this.dataVerfuegbar.VirtualMode = true;
            this.dataVerfuegbar.VisibleRows = 60;
            this.dataVerfuegbar.MouseDoubleClick += this.dataVerfuegbar_MouseDoubleClick;
            this.gBoxMHDnoetig.Controls.Add(this.dataMHDnoetig);
            this.gBoxMHDnoetig.Dock = DockStyle.Fill;
            this.gBoxMHDnoetig.Location = new Point(442, 3);
            this.gBoxMHDnoetig.Name = "gBoxMHDnoetig";
            this.gBoxMHDnoetig.Size = new Size(394, 133);
            this.gBoxMHDnoetig.TabIndex = 0;
            this.gBoxMHDnoetig.TabStop = false;
            this.gBoxMHDnoetig.Text = "ausgewählte Seriennummern";
            this.dataMHDnoetig.AllowColumnReorder = true;
            this.dataMHDnoetig.AutoEvents = true;
            this.dataMHDnoetig.AutoResizeLastColumn = false;
            this.dataMHDnoetig.DataCountSummary = "";
            this.dataMHDnoetig.Dock = DockStyle.Fill;
            this.dataMHDnoetig.DontMoveEditControl = false;
            this.dataMHDnoetig.DontUseNotEditableRows = false;
            this.dataMHDnoetig.EditableCellColor = Color.LightPink;
            this.dataMHDnoetig.FilterVerunden = true;
            this.dataMHDnoetig.FullRowSelect = true;
            this.dataMHDnoetig.GridLines = true;
            this.dataMHDnoetig.HeaderImageWidth = 16;
            this.dataMHDnoetig.HelpButton = null;
            this.dataMHDnoetig.HelpURL = "ArtikeleditSeriennummernliste";
            this.dataMHDnoetig.HelpURLMulti = null;
            this.dataMHDnoetig.HideSelection = false;
            this.dataMHDnoetig.InitalCheckedStatus = true;
            this.dataMHDnoetig.ItemHeight = 16;
            this.dataMHDnoetig.CYLATROCheckBoxes = false;
            this.dataMHDnoetig.cylatroListViewItems = new ListViewItem[0];
            this.dataMHDnoetig.cylatroObjectType = null;
            this.dataMHDnoetig.ListViewID = 0;
            this.dataMHDnoetig.Location = new Point(3, 16);
            this.dataMHDnoetig.Name = "dataMHDnoetig";
            this.dataMHDnoetig.NotEditableRows = (List<int>)componentResourceManager.GetObject("dataMHDnoetig.NotEditableRows");
            this.dataMHDnoetig.OptSQL = (List<string>)componentResourceManager.GetObject("dataMHDnoetig.OptSQL");
            this.dataMHDnoetig.RefreshAllowed = true;
            this.dataMHDnoetig.SaveButton = null;
            this.dataMHDnoetig.SettingsColumnAvailable = SettingsColumn.None;
            this.dataMHDnoetig.ShowEditToolTip = false;
            this.dataMHDnoetig.ShowEditToolTipDuration = 2000;
            this.dataMHDnoetig.Size = new Size(388, 114);
            this.dataMHDnoetig.SQLFrame = null;
            this.dataMHDnoetig.SQLOverFill = (List<string>)componentResourceManager.GetObject("dataMHDnoetig.SQLOverFill");
            this.dataMHDnoetig.SummaryControl = null;
            this.dataMHDnoetig.TabIndex = 0;
            this.dataMHDnoetig.ToggleWhiteAndGray = false;
            this.dataMHDnoetig.UseCompatibleStateImageBehavior = false;
            this.dataMHDnoetig.View = View.Details;
            this.dataMHDnoetig.VirtualMode = true;
            this.dataMHDnoetig.VisibleRows = 60;
            this.dataMHDnoetig.AfterCylatroSubItemEndEditing += this.dataMHDnoetig_AfterCylatroSubItemEndEditing;
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(402, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(34, 133);
            this.panel1.TabIndex = 1;
            this.button4.Image = melveFen.Properties.Resources.arrow_l;
            this.button4.Location = new Point(6, 106);
            this.button4.Name = "button4";
            this.button4.Size = new Size(23, 23);
            this.button4.TabIndex = 0;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += this.button4_Click;
            this.button3.Image = melveFen.Properties.Resources.arrow_r;
            this.button3.Location = new Point(6, 77);
            this.button3.Name = "button3";
            this.button3.Size = new Size(23, 23);
            this.button3.TabIndex = 0;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += this.button3_Click;
            this.lblGesamtsumme.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.lblGesamtsumme.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblGesamtsumme.Location = new Point(243, 14);
            this.lblGesamtsumme.Name = "lblGesamtsumme";
            this.lblGesamtsumme.Size = new Size(602, 23);
            this.lblGesamtsumme.TabIndex = 3;
            this.lblGesamtsumme.Text = "0";
            this.lblGesamtsumme.TextAlign = ContentAlignment.MiddleRight;
            this.button2.Location = new Point(162, 17);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "enter";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += this.button2_Click;
            this.tBoxLagerbestand.BackColor = Color.White;
            this.tBoxLagerbestand.ExecuteSQLOnEmptyEnter = false;
            this.tBoxLagerbestand.Filter = null;
            this.tBoxLagerbestand.ForeColor = Color.Black;
            this.tBoxLagerbestand.initialValue = null;
            this.tBoxLagerbestand.cylatroListViewEx = null;
            this.tBoxLagerbestand.Location = new Point(6, 19);
            this.tBoxLagerbestand.Name = "tBoxLagerbestand";
            this.tBoxLagerbestand.Numeric = false;
            this.tBoxLagerbestand.OnlyThrowBeforeClicked = false;
            this.tBoxLagerbestand.Required = false;
            this.tBoxLagerbestand.Size = new Size(150, 20);
            this.tBoxLagerbestand.TabIndex = 0;
            this.tBoxLagerbestand.UseClearBox = true;
            this.tBoxLagerbestand.Validation = ValidationType.None;
            this.tBoxLagerbestand.KeyPress += this.tBoxLagerbestand_KeyPress;
            this.tBoxLagerbestand.Leave += this.tBoxLagerbestand_Leave;
            this.groupBox1.Controls.Add(this.dataNL);
            this.groupBox1.Controls.Add(this.lblMengeOut);
            this.groupBox1.Controls.Add(this.lblMengenMHDtext);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(857, 179);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "zu versendende Seriennummern";
            this.dataNL.AllowColumnReorder = true;
            this.dataNL.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dataNL.AutoEvents = true;
            this.dataNL.AutoResizeLastColumn = false;
            this.dataNL.DataCountSummary = "";
            this.dataNL.DontMoveEditControl = false;
            this.dataNL.DontUseNotEditableRows = false;
            this.dataNL.EditableCellColor = Color.LightPink;
            this.dataNL.FilterVerunden = true;
            this.dataNL.FullRowSelect = true;
            this.dataNL.GridLines = true;
            this.dataNL.HeaderImageWidth = 16;
            this.dataNL.HelpButton = null;
            this.dataNL.HelpURL = "ArtikeleditSeriennummernliste";
            this.dataNL.HelpURLMulti = null;
            this.dataNL.HideSelection = false;
            this.dataNL.InitalCheckedStatus = true;
            this.dataNL.ItemHeight = 16;
            this.dataNL.CYLATROCheckBoxes = false;
            this.dataNL.cylatroListViewItems = new ListViewItem[0];
            this.dataNL.cylatroObjectType = null;
            this.dataNL.ListViewID = 0;
            this.dataNL.Location = new Point(9, 43);
            this.dataNL.Name = "dataNL";
            this.dataNL.NotEditableRows = (List<int>)componentResourceManager.GetObject("dataNL.NotEditableRows");
            this.dataNL.OptSQL = (List<string>)componentResourceManager.GetObject("dataNL.OptSQL");
            this.dataNL.RefreshAllowed = true;
            this.dataNL.SaveButton = null;
            this.dataNL.SettingsColumnAvailable = SettingsColumn.None;
            this.dataNL.ShowEditToolTip = false;
            this.dataNL.ShowEditToolTipDuration = 2000;
            this.dataNL.Size = new Size(836, 133);
            this.dataNL.SQLFrame = null;
            this.dataNL.SQLOverFill = (List<string>)componentResourceManager.GetObject("dataNL.SQLOverFill");
            this.dataNL.SummaryControl = null;
            this.dataNL.TabIndex = 4;
            this.dataNL.ToggleWhiteAndGray = false;
            this.dataNL.UseCompatibleStateImageBehavior = false;
            this.dataNL.View = View.Details;
            this.dataNL.VirtualMode = true;
            this.dataNL.VisibleRows = 60;
            this.dataNL.AfterCylatroSubItemEndEditing += this.dataNL_AfterCylatroSubItemEndEditing;
            this.lblMengeOut.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.lblMengeOut.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMengeOut.Location = new Point(359, 16);
            this.lblMengeOut.Name = "lblMengeOut";
            this.lblMengeOut.Size = new Size(486, 24);
            this.lblMengeOut.TabIndex = 3;
            this.lblMengeOut.Text = "0";
            this.lblMengeOut.TextAlign = ContentAlignment.MiddleRight;
            this.lblMengenMHDtext.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblMengenMHDtext.Location = new Point(12, 16);
            this.lblMengenMHDtext.Name = "lblMengenMHDtext";
            this.lblMengenMHDtext.Size = new Size(490, 24);
            this.lblMengenMHDtext.TabIndex = 3;
            this.lblMengenMHDtext.Text = "0";
            this.lblMengenMHDtext.TextAlign = ContentAlignment.MiddleLeft;
            this.cylatroDialogHeader1.BackColor = Color.White;
            this.cylatroDialogHeader1.Description = "TestDesc";
            this.cylatroDialogHeader1.Dock = DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new Point(0, 0);
            this.cylatroDialogHeader1.Margin = new Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new Size(857, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.Text = "TestText";
            this.cylatroDialogHeader1.TextImage = (Image)componentResourceManager.GetObject("cylatroDialogHeader1.TextImage");
            this.cylatroDialogHeader1.TextResourceName = "";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(857, 469);
            base.Controls.Add(this.SplitContainerNL);
            base.Controls.Add(this.footer);
            base.Controls.Add(this.cylatroDialogHeader1);
            this.MinimumSize = new Size(873, 507);
            base.Name = "LieferscheinGuiMHD_Charge_SR";
            this.Text = "MHD/Chargen/Serialnummern";
            base.Shown += this.LieferscheinGuiMHD_Charge_SR_Shown;
            this.SplitContainerNL.Panel1.ResumeLayout(false);
            this.SplitContainerNL.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.SplitContainerNL).EndInit();
            this.SplitContainerNL.ResumeLayout(false);
            this.gBoxGesamt.ResumeLayout(false);
            this.gBoxGesamt.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gBoxVerfuegbar.ResumeLayout(false);
            this.gBoxMHDnoetig.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
