namespace melveFen.Forms.Einkauf.Rückstandserinnerungen
{
    partial class RückstandserinnerungenControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CYLATRO.Common.Forms.ListView.DataListView dlRueckstandserinnerung;
        private CYLATRO.Common.Forms.ListView.DataListView dlRueckstandserinnerungsposition;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private melveFen.Forms.Ausgabe.Controls.AusgabeControl ausgabeControlPositionsliste;
        private privaNix.SplitButton WawiSchließen;
        private melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Forms.RückstandserinnerungenFilterControl RueckstandserinnerungenFilterControl;

        /// <inheritdoc />
        protected override void Dispose(bool disposing) {
            if (disposing) {
                this.components?.Dispose();
            }
            
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dlRueckstandserinnerung = new CYLATRO.Common.Forms.ListView.DataListView();
            this.dlRueckstandserinnerungsposition = new CYLATRO.Common.Forms.ListView.DataListView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ausgabeControlPositionsliste = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            this.WawiSchließen = new privaNix.SplitButton(this.components);
            this.RueckstandserinnerungenFilterControl = new melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Forms.RückstandserinnerungenFilterControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.ausgabeControlPositionsliste.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,100F));
            this.tableLayoutPanel1.Controls.Add(this.dlRueckstandserinnerung, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dlRueckstandserinnerungsposition, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.RueckstandserinnerungenFilterControl, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1026, 637);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dlRueckstandserinnerung
            // 
            this.dlRueckstandserinnerung.AllowRearrangingDragAndDrop = false;
            this.dlRueckstandserinnerung.AllowSerialization = true;
            this.dlRueckstandserinnerung.AutoSelectAddedItem = true;
            this.dlRueckstandserinnerung.AutoSelectFirstItem = true;
            this.dlRueckstandserinnerung.AutoSelectNextItemAfterRemoval = true;
            this.dlRueckstandserinnerung.AutoSize = true;
            this.dlRueckstandserinnerung.CheckBoxes = false;
            this.dlRueckstandserinnerung.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dlRueckstandserinnerung.DataMember = "";
            this.dlRueckstandserinnerung.DataSource = null;
            this.dlRueckstandserinnerung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlRueckstandserinnerung.EditCommand = null;
            this.dlRueckstandserinnerung.EmptyListMessage = "Keine Daten vorhanden";
            this.dlRueckstandserinnerung.Filter = null;
            this.dlRueckstandserinnerung.InfoText = null;
            this.dlRueckstandserinnerung.IsLoading = false;
            this.dlRueckstandserinnerung.Location = new System.Drawing.Point(3, 36);
            this.dlRueckstandserinnerung.MultiSelect = true;
            this.dlRueckstandserinnerung.Name = "dlRueckstandserinnerung";
            this.dlRueckstandserinnerung.RemoveCommand = null;
            this.dlRueckstandserinnerung.SelectedItem = null;
            this.dlRueckstandserinnerung.Size = new System.Drawing.Size(1020, 335);
            this.dlRueckstandserinnerung.TabIndex = 0;
            // 
            // dlRueckstandserinnerungsposition
            // 
            this.dlRueckstandserinnerungsposition.AllowRearrangingDragAndDrop = false;
            this.dlRueckstandserinnerungsposition.AllowSerialization = true;
            this.dlRueckstandserinnerungsposition.AutoSelectAddedItem = true;
            this.dlRueckstandserinnerungsposition.AutoSelectFirstItem = true;
            this.dlRueckstandserinnerungsposition.AutoSelectNextItemAfterRemoval = true;
            this.dlRueckstandserinnerungsposition.AutoSize = true;
            this.dlRueckstandserinnerungsposition.CheckBoxes = false;
            this.dlRueckstandserinnerungsposition.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dlRueckstandserinnerungsposition.DataMember = "";
            this.dlRueckstandserinnerungsposition.DataSource = null;
            this.dlRueckstandserinnerungsposition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlRueckstandserinnerungsposition.EditCommand = null;
            this.dlRueckstandserinnerungsposition.EmptyListMessage = "Keine Daten vorhanden";
            this.dlRueckstandserinnerungsposition.Filter = null;
            this.dlRueckstandserinnerungsposition.InfoText = null;
            this.dlRueckstandserinnerungsposition.IsLoading = false;
            this.dlRueckstandserinnerungsposition.Location = new System.Drawing.Point(3, 412);
            this.dlRueckstandserinnerungsposition.MultiSelect = true;
            this.dlRueckstandserinnerungsposition.Name = "dlRueckstandserinnerungsposition";
            this.dlRueckstandserinnerungsposition.RemoveCommand = null;
            this.dlRueckstandserinnerungsposition.SelectedItem = null;
            this.dlRueckstandserinnerungsposition.Size = new System.Drawing.Size(1020, 222);
            this.dlRueckstandserinnerungsposition.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.ausgabeControlPositionsliste);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 377);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1026, 29);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // ausgabeControlPositionsliste
            // 
            this.ausgabeControlPositionsliste.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ausgabeControlPositionsliste.Controls.Add(this.WawiSchließen);
            this.ausgabeControlPositionsliste.DataSource = null;
            this.ausgabeControlPositionsliste.Location = new System.Drawing.Point(3, 3);
            this.ausgabeControlPositionsliste.Name = "ausgabeControlPositionsliste";
            this.ausgabeControlPositionsliste.Size = new System.Drawing.Size(84, 23);
            this.ausgabeControlPositionsliste.TabIndex = 2;
            // 
            // WawiSchließen
            // 
            this.WawiSchließen.AutoSize = true;
            this.WawiSchließen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WawiSchließen.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.WawiSchließen.ImageKey = "data_table.png";
            this.WawiSchließen.Location = new System.Drawing.Point(0, 0);
            this.WawiSchließen.Name = "WawiSchließen";
            this.WawiSchließen.Size = new System.Drawing.Size(84, 23);
            this.WawiSchließen.TabIndex = 1;
            this.WawiSchließen.Text = "Drucken";
            this.WawiSchließen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.WawiSchließen.UseVisualStyleBackColor = true;
            // 
            // RueckstandserinnerungenFilterControl
            // 
            this.RueckstandserinnerungenFilterControl.AutoSize = true;
            this.RueckstandserinnerungenFilterControl.DataSource = null;
            this.RueckstandserinnerungenFilterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RueckstandserinnerungenFilterControl.Location = new System.Drawing.Point(3, 3);
            this.RueckstandserinnerungenFilterControl.Name = "RueckstandserinnerungenFilterControl";
            this.RueckstandserinnerungenFilterControl.Size = new System.Drawing.Size(1020, 27);
            this.RueckstandserinnerungenFilterControl.TabIndex = 3;
            // 
            // RueckstandserinnerungenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1026, 637);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RueckstandserinnerungenControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ausgabeControlPositionsliste.ResumeLayout(false);
            this.ausgabeControlPositionsliste.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
