using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Allgemein {
    partial class ArtikelKategorienUserControl {
        private IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent() {
            this.groupBoxKategorien = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelKategorien = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.listViewKategorien = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.groupBoxKategorien.SuspendLayout();
            this.tableLayoutPanelKategorien.SuspendLayout();
            this.SuspendLayout();

            this.groupBoxKategorien.AutoSize = true;
            this.groupBoxKategorien.Controls.Add(this.tableLayoutPanelKategorien);
            this.groupBoxKategorien.Dock = DockStyle.Fill;
            this.groupBoxKategorien.Location = new System.Drawing.Point(0, 0);
            this.groupBoxKategorien.Name = nameof(groupBoxKategorien);
            this.groupBoxKategorien.Size = new System.Drawing.Size(183, 142);
            this.groupBoxKategorien.TabIndex = 0;
            this.groupBoxKategorien.TabStop = false;
            this.groupBoxKategorien.Text = nameof(groupBoxKategorien);

            this.tableLayoutPanelKategorien.AutoSize = true;
            this.tableLayoutPanelKategorien.ColumnCount = 3;
            this.tableLayoutPanelKategorien.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelKategorien.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelKategorien.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelKategorien.Controls.Add(this.buttonAdd, 0, 1);
            this.tableLayoutPanelKategorien.Controls.Add(this.buttonDelete, 1, 1);
            this.tableLayoutPanelKategorien.Controls.Add(this.listViewKategorien, 0, 0);
            this.tableLayoutPanelKategorien.Dock = DockStyle.Fill;
            this.tableLayoutPanelKategorien.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelKategorien.Name = nameof(tableLayoutPanelKategorien);
            this.tableLayoutPanelKategorien.RowCount = 2;
            this.tableLayoutPanelKategorien.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelKategorien.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelKategorien.Size = new System.Drawing.Size(177, 123);
            this.tableLayoutPanelKategorien.TabIndex = 0;

            this.buttonAdd.Dock = DockStyle.Fill;
            this.buttonAdd.Location = new System.Drawing.Point(3, 97);
            this.buttonAdd.Name = nameof(buttonAdd);
            this.buttonAdd.Size = new System.Drawing.Size(90, 23);
            this.buttonAdd.TabIndex = 1;
            this.buttonAdd.Text = nameof(buttonAdd);
            this.buttonAdd.UseVisualStyleBackColor = true;

            this.buttonDelete.Dock = DockStyle.Fill;
            this.buttonDelete.Location = new System.Drawing.Point(99, 97);
            this.buttonDelete.Name = nameof(buttonDelete);
            this.buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Text = nameof(buttonDelete);
            this.buttonDelete.UseVisualStyleBackColor = true;

            this.listViewKategorien.AllowColumnReorder = true;
            this.listViewKategorien.AutoEvents = true;
            this.listViewKategorien.AutoResizeLastColumn = false;
            this.tableLayoutPanelKategorien.SetColumnSpan(this.listViewKategorien, 3);
            this.listViewKategorien.DataCountSummary = "";
            this.listViewKategorien.Dock = DockStyle.Fill;
            this.listViewKategorien.DontMoveEditControl = false;
            this.listViewKategorien.DontUseNotEditableRows = false;
            this.listViewKategorien.EditableCellColor = System.Drawing.Color.LightPink;
            this.listViewKategorien.FilterVerunden = true;
            this.listViewKategorien.FullRowSelect = true;
            this.listViewKategorien.GridLines = true;
            this.listViewKategorien.HeaderImageWidth = 16;
            this.listViewKategorien.HelpButton = null;
            this.listViewKategorien.HelpURL = "";
            this.listViewKategorien.HelpURLMulti = null;
            this.listViewKategorien.HideSelection = false;
            this.listViewKategorien.InitalCheckedStatus = true;
            this.listViewKategorien.ItemHeight = 16;
            this.listViewKategorien.CYLATROCheckBoxes = false;
            this.listViewKategorien.cylatroListViewItems = new System.Windows.Forms.ListViewItem[] { };
            this.listViewKategorien.cylatroObjectType = null;
            this.listViewKategorien.ListViewID = 0;
            this.listViewKategorien.Location = new System.Drawing.Point(3, 3);
            this.listViewKategorien.Name = nameof(listViewKategorien);
            this.listViewKategorien.NotEditableRows = (System.Collections.Generic.List<int>)(new System.ComponentModel.ComponentResourceManager(typeof(ArtikelKategorienUserControl))).GetObject(nameof(listViewKategorien) + ".NotEditableRows");
            this.listViewKategorien.OptSQL = (System.Collections.Generic.List<string>)(new System.ComponentModel.ComponentResourceManager(typeof(ArtikelKategorienUserControl))).GetObject(nameof(listViewKategorien) + ".OptSQL");
            this.listViewKategorien.RefreshAllowed = true;
            this.listViewKategorien.SaveButton = null;
            this.listViewKategorien.SettingsColumnAvailable = default(mellaRel.StructsAndEnums.SettingsColumn);
            this.listViewKategorien.ShowEditToolTip = false;
            this.listViewKategorien.ShowEditToolTipDuration = 2000;
            this.listViewKategorien.Size = new System.Drawing.Size(171, 88);
            this.listViewKategorien.SQLFrame = null;
            this.listViewKategorien.SQLOverFill = (System.Collections.Generic.List<string>)(new System.ComponentModel.ComponentResourceManager(typeof(ArtikelKategorienUserControl))).GetObject(nameof(listViewKategorien) + ".SQLOverFill");
            this.listViewKategorien.SummaryControl = null;
            this.listViewKategorien.TabIndex = 0;
            this.listViewKategorien.ToggleWhiteAndGray = false;
            this.listViewKategorien.UseCompatibleStateImageBehavior = false;
            this.listViewKategorien.View = System.Windows.Forms.View.Details;
            this.listViewKategorien.VirtualMode = true;
            this.listViewKategorien.VisibleRows = 60;
            this.listViewKategorien.cylatroKeysPressedEvent += this.listViewKategorien_KeysPressed;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupBoxKategorien);
            this.Name = nameof(ArtikelKategorienUserControl);
            this.Size = new System.Drawing.Size(183, 142);
            this.groupBoxKategorien.ResumeLayout(false);
            this.groupBoxKategorien.PerformLayout();
            this.tableLayoutPanelKategorien.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GroupBox groupBoxKategorien;
        private TableLayoutPanel tableLayoutPanelKategorien;
        private Button buttonAdd;
        private Button buttonDelete;
        private talteNor.cylatroListViewEx.cylatroListViewEx listViewKategorien;
    }
}
