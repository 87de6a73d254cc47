using System.Windows.Forms;
using System;
using eus4fsUra60Dryv9b2;

namespace melveFen.Forms.Sonderpreisverwaltung
{
    partial class SonderpreisEditieren
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Forms.Sonderpreisverwaltung.SonderpreisEditieren));
            this.cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            this.cylatroListViewEx1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbAktiv = new System.Windows.Forms.CheckBox();
            this.cbAnzahl = new System.Windows.Forms.CheckBox();
            this.cbZeitraum = new System.Windows.Forms.CheckBox();
            this.numAnzahl = new System.Windows.Forms.NumericUpDown();
            this.dtEnde = new System.Windows.Forms.DateTimePicker();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.lbAnzahl = new System.Windows.Forms.Label();
            this.lbEnde = new System.Windows.Forms.Label();
            this.lbStart = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahl)).BeginInit();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new Padding(0);
            this.cylatroDialogHeader1.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(888404);
            this.cylatroDialogHeader1.Size = new System.Drawing.Size(784, 50);
            this.cylatroDialogHeader1.TabIndex = 0;
            this.cylatroDialogHeader1.TextImage = ((System.Drawing.Image)(resources.GetObject(eSTtrkpk2xnMmkLUTv.eHJNYN113(888426))));
            this.cylatroDialogHeader1.TextResourceName = "cylatroDialogHeader1.TextResourceName";
            // 
            // cylatroListViewEx1
            // 
            this.cylatroListViewEx1.AllowColumnReorder = true;
            this.cylatroListViewEx1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.cylatroListViewEx1.AutoEvents = true;
            this.cylatroListViewEx1.AutoResizeLastColumn = false;
            this.cylatroListViewEx1.DataCountSummary = "";
            this.cylatroListViewEx1.DontMoveEditControl = false;
            this.cylatroListViewEx1.DontUseNotEditableRows = false;
            this.cylatroListViewEx1.EditableCellColor = System.Drawing.Color.LightPink;
            this.cylatroListViewEx1.FilterVerunden = true;
            this.cylatroListViewEx1.FullRowSelect = true;
            this.cylatroListViewEx1.GridLines = true;
            this.cylatroListViewEx1.HeaderImageWidth = 16;
            this.cylatroListViewEx1.HelpButton = null;
            this.cylatroListViewEx1.HelpURL = eSTtrkpk2xnMmkLUTv.eHJNYN113(888468);
            this.cylatroListViewEx1.HelpURLMulti = null;
            this.cylatroListViewEx1.HideSelection = false;
            this.cylatroListViewEx1.InitalCheckedStatus = true;
            this.cylatroListViewEx1.ItemHeight = 16;
            this.cylatroListViewEx1.CYLATROCheckBoxes = false;
            this.cylatroListViewEx1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.cylatroListViewEx1.cylatroObjectType = null;
            this.cylatroListViewEx1.ListViewID = 0;
            this.cylatroListViewEx1.Location = new System.Drawing.Point(12, 182);
            this.cylatroListViewEx1.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(888528);
            this.cylatroListViewEx1.NotEditableRows = ((System.Collections.Generic.List<System.Int32>)(resources.GetObject(eSTtrkpk2xnMmkLUTv.eHJNYN113(888566))));
            this.cylatroListViewEx1.OptSQL = ((System.Collections.Generic.List<System.String>)(resources.GetObject(eSTtrkpk2xnMmkLUTv.eHJNYN113(888636))));
            this.cylatroListViewEx1.RefreshAllowed = true;
            this.cylatroListViewEx1.SaveButton = null;
            this.cylatroListViewEx1.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.DontShow;
            this.cylatroListViewEx1.ShowEditToolTip = false;
            this.cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx1.Size = new System.Drawing.Size(760, 139);
            this.cylatroListViewEx1.SQLFrame = null;
            this.cylatroListViewEx1.SQLOverFill = ((System.Collections.Generic.List<System.String>)(resources.GetObject(eSTtrkpk2xnMmkLUTv.eHJNYN113(888688))));
            this.cylatroListViewEx1.SummaryControl = null;
            this.cylatroListViewEx1.TabIndex = 1;
            this.cylatroListViewEx1.ToggleWhiteAndGray = false;
            this.cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx1.View = System.Windows.Forms.View.Details;
            this.cylatroListViewEx1.VirtualMode = true;
            this.cylatroListViewEx1.VisibleRows = 60;
            this.cylatroListViewEx1.cylatroCheckedChangedEvent += new talteNor.cylatroListViewEx.cylatroItemCheckedEventHandler(this.cylatroListViewEx1_cylatroCheckedChangedEvent);
            this.cylatroListViewEx1.AfterCylatroSubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.cylatroListViewEx1_AfterCylatroSubItemEndEditing);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btCancel.Location = new System.Drawing.Point(697, 327);
            this.btCancel.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(888750);
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(888770);
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancelOnClick);
            // 
            // btOk
            // 
            this.btOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btOk.Location = new System.Drawing.Point(616, 327);
            this.btOk.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(888792);
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 3;
            this.btOk.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(888810);
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOkOnClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbAktiv);
            this.groupBox1.Controls.Add(this.cbAnzahl);
            this.groupBox1.Controls.Add(this.cbZeitraum);
            this.groupBox1.Controls.Add(this.numAnzahl);
            this.groupBox1.Controls.Add(this.dtEnde);
            this.groupBox1.Controls.Add(this.dtStart);
            this.groupBox1.Controls.Add(this.lbAnzahl);
            this.groupBox1.Controls.Add(this.lbEnde);
            this.groupBox1.Controls.Add(this.lbStart);
            this.groupBox1.Location = new System.Drawing.Point(12, 53);
            this.groupBox1.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(888832);
            this.groupBox1.Size = new System.Drawing.Size(760, 123);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(888876);
            // 
            // cbAktiv
            // 
            this.cbAktiv.AutoSize = true;
            this.cbAktiv.Location = new System.Drawing.Point(9, 19);
            this.cbAktiv.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(888918);
            this.cbAktiv.Size = new System.Drawing.Size(167, 17);
            this.cbAktiv.TabIndex = 4;
            this.cbAktiv.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(888946);
            this.cbAktiv.UseVisualStyleBackColor = true;
            // 
            // cbAnzahl
            // 
            this.cbAnzahl.AutoSize = true;
            this.cbAnzahl.Enabled = false;
            this.cbAnzahl.Location = new System.Drawing.Point(306, 95);
            this.cbAnzahl.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889010);
            this.cbAnzahl.Size = new System.Drawing.Size(214, 17);
            this.cbAnzahl.TabIndex = 3;
            this.cbAnzahl.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(889048);
            this.cbAnzahl.UseVisualStyleBackColor = true;
            // 
            // cbZeitraum
            // 
            this.cbZeitraum.AutoSize = true;
            this.cbZeitraum.Enabled = false;
            this.cbZeitraum.Location = new System.Drawing.Point(306, 70);
            this.cbZeitraum.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889128);
            this.cbZeitraum.Size = new System.Drawing.Size(182, 17);
            this.cbZeitraum.TabIndex = 3;
            this.cbZeitraum.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(889152);
            this.cbZeitraum.UseVisualStyleBackColor = true;
            // 
            // numAnzahl
            // 
            this.numAnzahl.Enabled = false;
            this.numAnzahl.Location = new System.Drawing.Point(91, 94);
            this.numAnzahl.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889218);
            this.numAnzahl.Size = new System.Drawing.Size(200, 20);
            this.numAnzahl.TabIndex = 2;
            // 
            // dtEnde
            // 
            this.dtEnde.Enabled = false;
            this.dtEnde.Location = new System.Drawing.Point(91, 69);
            this.dtEnde.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889258);
            this.dtEnde.Size = new System.Drawing.Size(200, 20);
            this.dtEnde.TabIndex = 1;
            // 
            // dtStart
            // 
            this.dtStart.Enabled = false;
            this.dtStart.Location = new System.Drawing.Point(91, 44);
            this.dtStart.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889284);
            this.dtStart.Size = new System.Drawing.Size(200, 20);
            this.dtStart.TabIndex = 1;
            // 
            // lbAnzahl
            // 
            this.lbAnzahl.AutoSize = true;
            this.lbAnzahl.Location = new System.Drawing.Point(6, 96);
            this.lbAnzahl.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889314);
            this.lbAnzahl.Size = new System.Drawing.Size(59, 13);
            this.lbAnzahl.TabIndex = 0;
            this.lbAnzahl.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(889336);
            // 
            // lbEnde
            // 
            this.lbEnde.AutoSize = true;
            this.lbEnde.Location = new System.Drawing.Point(6, 71);
            this.lbEnde.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889362);
            this.lbEnde.Size = new System.Drawing.Size(58, 13);
            this.lbEnde.TabIndex = 0;
            this.lbEnde.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(889380);
            // 
            // lbStart
            // 
            this.lbStart.AutoSize = true;
            this.lbStart.Location = new System.Drawing.Point(6, 48);
            this.lbStart.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889402);
            this.lbStart.Size = new System.Drawing.Size(61, 13);
            this.lbStart.TabIndex = 0;
            this.lbStart.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(889422);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(526, 13);
            this.label1.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889448);
            this.label1.Size = new System.Drawing.Size(228, 99);
            this.label1.TabIndex = 5;
            this.label1.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(889466);
            //
            // frmSonderpreisEditieren
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 362);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.cylatroListViewEx1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(889736);
            this.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(889780);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAnzahl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        private talteNor.cylatroListViewEx.cylatroListViewEx cylatroListViewEx1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private Label label1;
        private CheckBox cbAktiv;
        private CheckBox cbAnzahl;
        private CheckBox cbZeitraum;
        private NumericUpDown numAnzahl;
        private DateTimePicker dtEnde;
        private DateTimePicker dtStart;
        private Label lbAnzahl;
        private Label lbEnde;
        private Label lbStart;
    }
}
