#pragma warning disable 1591

namespace melveFen.Forms.Marktplatzverwaltung.EbayKundenfeedbackListe.Forms {
	partial class EbayKundenfeedbackListeControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.ucButtonPanel = new melveFen.Forms.Marktplatzverwaltung.CommonForms.ButtonControl();
			this.lblEmptyListMessage = new System.Windows.Forms.Label();
			this.lvwEbayKundenfeedback = new CYLATRO.Common.Forms.ListView.DataListView();
			this.filterControl = new EbayKundenfeedbackListeFilterControl();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			this.tlpMain.AutoSize = true;
			this.tlpMain.ColumnCount = 1;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.ucButtonPanel, 0, 3);
			this.tlpMain.Controls.Add(this.lblEmptyListMessage, 0, 2);
			this.tlpMain.Controls.Add(this.lvwEbayKundenfeedback, 0, 1);
			this.tlpMain.Controls.Add(this.filterControl, 0, 0);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(0, 0);
			this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 4;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(1045, 324);
			this.tlpMain.TabIndex = 0;
			// 
			// ucButtonPanel
			// 
			this.ucButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucButtonPanel.Location = new System.Drawing.Point(5, 257);
			this.ucButtonPanel.Margin = new System.Windows.Forms.Padding(5);
			this.ucButtonPanel.Name = "ucButtonPanel";
			this.ucButtonPanel.Size = new System.Drawing.Size(1035, 62);
			this.ucButtonPanel.TabIndex = 3;
			// 
			// lblEmptyListMessage
			// 
			this.lblEmptyListMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblEmptyListMessage.AutoSize = true;
			this.lblEmptyListMessage.Location = new System.Drawing.Point(837, 235);
			this.lblEmptyListMessage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblEmptyListMessage.Name = "lblEmptyListMessage";
			this.lblEmptyListMessage.Size = new System.Drawing.Size(204, 17);
			this.lblEmptyListMessage.TabIndex = 2;
			this.lblEmptyListMessage.Text = "";
			// 
			// lvwEbayKundenfeedback
			// 
			this.lvwEbayKundenfeedback.AllowRearrangingDragAndDrop = false;
			this.lvwEbayKundenfeedback.AllowSerialization = true;
			this.lvwEbayKundenfeedback.AutoSelectAddedItem = true;
			this.lvwEbayKundenfeedback.AutoSelectFirstItem = true;
			this.lvwEbayKundenfeedback.AutoSelectNextItemAfterRemoval = true;
			this.lvwEbayKundenfeedback.CheckBoxes = false;
			this.lvwEbayKundenfeedback.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this.lvwEbayKundenfeedback.DataMember = "";
			this.lvwEbayKundenfeedback.DataSource = null;
			this.lvwEbayKundenfeedback.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwEbayKundenfeedback.EditCommand = null;
			this.lvwEbayKundenfeedback.EmptyListMessage = null;
			this.lvwEbayKundenfeedback.Filter = null;
			this.lvwEbayKundenfeedback.InfoText = null;
			this.lvwEbayKundenfeedback.IsLoading = false;
			this.lvwEbayKundenfeedback.Location = new System.Drawing.Point(5, 79);
			this.lvwEbayKundenfeedback.Margin = new System.Windows.Forms.Padding(5);
			this.lvwEbayKundenfeedback.MultiSelect = true;
			this.lvwEbayKundenfeedback.Name = "lvwEbayKundenfeedback";
			this.lvwEbayKundenfeedback.RemoveCommand = null;
			this.lvwEbayKundenfeedback.SelectedItem = null;
			this.lvwEbayKundenfeedback.Size = new System.Drawing.Size(1035, 151);
			this.lvwEbayKundenfeedback.TabIndex = 1;
			// 
			// filterControl
			// 
			this.filterControl.AutoSize = true;
			this.filterControl.DataSource = null;
			this.filterControl.Location = new System.Drawing.Point(5, 5);
			this.filterControl.Margin = new System.Windows.Forms.Padding(5);
			this.filterControl.Name = "filterControl";
			this.filterControl.Size = new System.Drawing.Size(776, 64);
			this.filterControl.TabIndex = 0;
			// 
			// EbayKundenfeedbackListeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.tlpMain);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "EbayKundenfeedbackListeControl";
			this.Size = new System.Drawing.Size(1045, 324);
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private melveFen.Forms.Marktplatzverwaltung.CommonForms.ButtonControl ucButtonPanel;
		private System.Windows.Forms.Label lblEmptyListMessage;
		private CYLATRO.Common.Forms.ListView.DataListView lvwEbayKundenfeedback;
		private EbayKundenfeedbackListeFilterControl filterControl;

		private System.Windows.Forms.Button btnArtikelOeffnen;
		private System.Windows.Forms.Button btnAngebotOeffnen;
	    private Models.EbayKundenfeedbackListeDatasource _datasource;
	    private melveFen.Classes.ListView.ListViewAsyncDataManager<Models.EbayKundenfeedbackViewmodel> _listViewAsyncLoader;
		private System.Windows.Forms.ToolStripMenuItem _menuItemOpenAngebot;
		private System.Windows.Forms.ToolStripMenuItem _menuItemOpenArtikel;
	}
}
