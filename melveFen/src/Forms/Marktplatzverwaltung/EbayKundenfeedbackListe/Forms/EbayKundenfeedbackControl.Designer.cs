namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    partial class EbayKundenfeedbackControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            if (disposing)
            {
                _listViewAsyncDataManager?.Dispose();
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._buttonControl = new melveFen.Forms.Marktplatzverwaltung.CommonForms.ButtonControl();
            this.labelCount = new System.Windows.Forms.Label();
            this.dataListView = new CYLATRO.Common.Forms.ListView.DataListView();
            this.ebayKundenfeedbackListeFilterControl = new EbayKundenfeedbackFilterControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._buttonControl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelCount, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dataListView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ebayKundenfeedbackListeFilterControl, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 275);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // _buttonControl
            // 
            this._buttonControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._buttonControl.Location = new System.Drawing.Point(4, 221);
            this._buttonControl.Margin = new System.Windows.Forms.Padding(4);
            this._buttonControl.Name = "_buttonControl";
            this._buttonControl.Size = new System.Drawing.Size(776, 50);
            this._buttonControl.TabIndex = 3;
            // 
            // labelCount
            // 
            this.labelCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(628, 204);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(153, 13);
            this.labelCount.TabIndex = 2;
            this.labelCount.Text = "- Anzahl Kundenbewertungen -";
            // 
            // dataListView
            // 
            this.dataListView.AllowRearrangingDragAndDrop = false;
            this.dataListView.AllowSerialization = true;
            this.dataListView.AutoSelectAddedItem = true;
            this.dataListView.AutoSelectFirstItem = true;
            this.dataListView.AutoSelectNextItemAfterRemoval = true;
            this.dataListView.CheckBoxes = false;
            this.dataListView.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this.dataListView.DataMember = "";
            this.dataListView.DataSource = null;
            this.dataListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataListView.EditCommand = null;
            this.dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dataListView.Filter = null;
            this.dataListView.InfoText = null;
            this.dataListView.IsLoading = false;
            this.dataListView.Location = new System.Drawing.Point(4, 65);
            this.dataListView.Margin = new System.Windows.Forms.Padding(4);
            this.dataListView.MultiSelect = true;
            this.dataListView.Name = "dataListView";
            this.dataListView.RemoveCommand = null;
            this.dataListView.SelectedItem = null;
            this.dataListView.Size = new System.Drawing.Size(776, 135);
            this.dataListView.TabIndex = 1;
            this.dataListView.SelectionChanged += dataListView_SelectionChanged;
            // 
            // ebayKundenfeedbackListeFilterControl
            // 
            this.ebayKundenfeedbackListeFilterControl.AutoSize = true;
            this.ebayKundenfeedbackListeFilterControl.DataSource = null;
            this.ebayKundenfeedbackListeFilterControl.Location = new System.Drawing.Point(4, 4);
            this.ebayKundenfeedbackListeFilterControl.Margin = new System.Windows.Forms.Padding(4);
            this.ebayKundenfeedbackListeFilterControl.Name = "ebayKundenfeedbackListeFilterControl";
            this.ebayKundenfeedbackListeFilterControl.Size = new System.Drawing.Size(584, 53);
            this.ebayKundenfeedbackListeFilterControl.TabIndex = 0;
            // 
            // EbayKundenfeedbackControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EbayKundenfeedbackControl";
            this.Size = new System.Drawing.Size(784, 275);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TableLayoutPanel tableLayoutPanel1;
        private CommonForms.ButtonControl _buttonControl;
        private Label labelCount;
        private CYLATRO.Common.Forms.ListView.DataListView dataListView;
        private EbayKundenfeedbackFilterControl ebayKundenfeedbackListeFilterControl;

    }
}
