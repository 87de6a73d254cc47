using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Ausgabe.Fax;
using prireTec.Collections;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Ausgabe.Drucken;

namespace melveFen.Forms.Einstellungen.Ausgabe.Druckerverwaltung
{
   partial class DruckerverwaltungFaxenControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpuRoot;
        private GroupBox gbFormulare;
        private cylatroListViewEx lstFormulare;
        private FormularFaxEinstellungenControl faxEinstellungenControl;
        private GroupBox gbTestFax;
        private Button btnTestFax;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DruckerverwaltungFaxenControl));
            this.tlpuRoot = new System.Windows.Forms.TableLayoutPanel();
            this.gbFormulare = new System.Windows.Forms.GroupBox();
            this.lstFormulare = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.gbTestFax = new System.Windows.Forms.GroupBox();
            this.faxEinstellungenControl = new melveFen.Forms.Einstellungen.Ausgabe.Fax.FormularFaxEinstellungenControl();
            this.btnTestFax = new System.Windows.Forms.Button();
            this.tlpuRoot.SuspendLayout();
            this.gbFormulare.SuspendLayout();
            this.gbTestFax.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpuRoot
            // 
            this.tlpuRoot.ColumnCount = 1;
            this.tlpuRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpuRoot.Controls.Add(this.gbFormulare, 0, 0);
            this.tlpuRoot.Controls.Add(this.gbTestFax, 0, 1);
            this.tlpuRoot.Controls.Add(this.btnTestFax, 0, 2);
            this.tlpuRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpuRoot.Location = new System.Drawing.Point(0, 0);
            this.tlpuRoot.Name = "tlpuRoot";
            this.tlpuRoot.RowCount = 4;
            this.tlpuRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpuRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpuRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpuRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpuRoot.Size = new System.Drawing.Size(335, 229);
            this.tlpuRoot.TabIndex = 0;
            // 
            // gbFormulare
            // 
            this.gbFormulare.Controls.Add(this.lstFormulare);
            this.gbFormulare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbFormulare.Location = new System.Drawing.Point(3, 3);
            this.gbFormulare.Name = "gbFormulare";
            this.gbFormulare.Size = new System.Drawing.Size(329, 133);
            this.gbFormulare.TabIndex = 0;
            this.gbFormulare.TabStop = false;
            this.gbFormulare.Text = "Druckerformularfaxeinstellungen";
            // 
            // lstFormulare
            // 
            this.lstFormulare.AllowColumnReorder = true;
            this.lstFormulare.AutoEvents = true;
            this.lstFormulare.AutoResizeLastColumn = false;
            this.lstFormulare.DataCountSummary = "";
            this.lstFormulare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFormulare.DontMoveEditControl = false;
            this.lstFormulare.DontUseNotEditableRows = false;
            this.lstFormulare.EditableCellColor = System.Drawing.Color.LightPink;
            this.lstFormulare.FilterVerunden = true;
            this.lstFormulare.FullRowSelect = true;
            this.lstFormulare.GridLines = true;
            this.lstFormulare.HeaderImageWidth = 16;
            this.lstFormulare.HelpButton = null;
            this.lstFormulare.HelpURL = "http://www.vendor.example/faq/Wawi/";
            this.lstFormulare.HelpURLMulti = null;
            this.lstFormulare.HideSelection = false;
            this.lstFormulare.InitalCheckedStatus = true;
            this.lstFormulare.ItemHeight = 16;
            this.lstFormulare.CYLATROCheckBoxes = false;
            this.lstFormulare.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lstFormulare.cylatroObjectType = null;
            this.lstFormulare.ListViewID = 0;
            this.lstFormulare.Location = new System.Drawing.Point(3, 16);
            this.lstFormulare.Name = "lstFormulare";
            this.lstFormulare.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lstFormulare.NotEditableRows")));
            this.lstFormulare.OptSQL = null;
            this.lstFormulare.RefreshAllowed = true;
            this.lstFormulare.SaveButton = null;
            this.lstFormulare.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.lstFormulare.ShowEditToolTip = false;
            this.lstFormulare.ShowEditToolTipDuration = 2000;
            this.lstFormulare.Size = new System.Drawing.Size(323, 114);
            this.lstFormulare.SQLFrame = null;
            this.lstFormulare.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lstFormulare.SQLOverFill")));
            this.lstFormulare.SummaryControl = null;
            this.lstFormulare.TabIndex = 0;
            this.lstFormulare.ToggleWhiteAndGray = false;
            this.lstFormulare.UseCompatibleStateImageBehavior = false;
            this.lstFormulare.View = System.Windows.Forms.View.Details;
            this.lstFormulare.VirtualMode = true;
            this.lstFormulare.VisibleRows = 60;
            this.lstFormulare.SelectedIndexChanged += new System.EventHandler(this.lstFormulare_SelectedIndexChanged);
            // 
            // gbTestFax
            // 
            this.gbTestFax.Controls.Add(this.faxEinstellungenControl);
            this.gbTestFax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTestFax.Location = new System.Drawing.Point(3, 142);
            this.gbTestFax.Name = "gbTestFax";
            this.gbTestFax.Size = new System.Drawing.Size(329, 55);
            this.gbTestFax.TabIndex = 2;
            this.gbTestFax.TabStop = false;
            this.gbTestFax.Text = "Fax";
            // 
            // faxEinstellungenControl
            // 
            this.faxEinstellungenControl.AutoSize = true;
            this.faxEinstellungenControl.cFaxname = "";
            this.faxEinstellungenControl.DataSource = null;
            this.faxEinstellungenControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.faxEinstellungenControl.Location = new System.Drawing.Point(3, 16);
            this.faxEinstellungenControl.Name = "faxEinstellungenControl";
            this.faxEinstellungenControl.Size = new System.Drawing.Size(323, 36);
            this.faxEinstellungenControl.TabIndex = 1;
            this.faxEinstellungenControl.VerfuegbareDrucker = null;
            // 
            // btnTestFax
            // 
            this.btnTestFax.Location = new System.Drawing.Point(3, 203);
            this.btnTestFax.Name = "btnTestFax";
            this.btnTestFax.Size = new System.Drawing.Size(104, 23);
            this.btnTestFax.TabIndex = 3;
            this.btnTestFax.Text = "Übernehmen";
            this.btnTestFax.UseVisualStyleBackColor = true;
            this.btnTestFax.Click += new System.EventHandler(this.btnTestFax_Click);
            // 
            // DruckerverwaltungFaxenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpuRoot);
            this.Name = "DruckerverwaltungFaxenControl";
            this.Size = new System.Drawing.Size(335, 229);
            this.tlpuRoot.ResumeLayout(false);
            this.gbFormulare.ResumeLayout(false);
            this.gbTestFax.ResumeLayout(false);
            this.gbTestFax.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
