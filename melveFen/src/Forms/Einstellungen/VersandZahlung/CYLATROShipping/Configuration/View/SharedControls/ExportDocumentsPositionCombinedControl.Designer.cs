namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls {

	partial class ExportDocumentsPositionCombinedControl {

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpCombineText;
        private System.Windows.Forms.Label lblCombineAtPosition;
        private System.Windows.Forms.TextBox tbxCombineAtPosition;
        private System.Windows.Forms.Button btnCombineAtPosition;
        private System.Windows.Forms.Label lblCombinedText;
        private System.Windows.Forms.TextBox tbxCombinedText;
        private System.Windows.Forms.Button btnCombinedText;
        private System.Windows.Forms.Label lblExportDocumentCombinedPositionTaricCode;
        private System.Windows.Forms.TextBox tbxExportDocumentCombinedPositionTaricCode;
        private System.Windows.Forms.Button btnExportDocumentCombinedPositionTaricCode;
        private System.Windows.Forms.Label lblCombineOrigionCountry;
        private System.Windows.Forms.TextBox tbxCombineOrigionCountry;
        private System.Windows.Forms.Button btnCombineOrigionCountry;
        private talteNor.CheckGroupBox gbCombinePositions;
        private System.Windows.Forms.LinkLabel lblExportDocumentsPositionCombinedInformationLinkLabel;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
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
            this.tlpCombineText = new System.Windows.Forms.TableLayoutPanel();
            this.lblExportDocumentsPositionCombinedInformationLinkLabel = new System.Windows.Forms.LinkLabel();
            this.lblCombineAtPosition = new System.Windows.Forms.Label();
            this.tbxCombineAtPosition = new System.Windows.Forms.TextBox();
            this.btnCombineAtPosition = new System.Windows.Forms.Button();
            this.lblCombinedText = new System.Windows.Forms.Label();
            this.tbxCombinedText = new System.Windows.Forms.TextBox();
            this.btnCombinedText = new System.Windows.Forms.Button();
            this.lblExportDocumentCombinedPositionTaricCode = new System.Windows.Forms.Label();
            this.tbxExportDocumentCombinedPositionTaricCode = new System.Windows.Forms.TextBox();
            this.btnExportDocumentCombinedPositionTaricCode = new System.Windows.Forms.Button();
            this.lblCombineOrigionCountry = new System.Windows.Forms.Label();
            this.tbxCombineOrigionCountry = new System.Windows.Forms.TextBox();
            this.btnCombineOrigionCountry = new System.Windows.Forms.Button();
            this.gbCombinePositions = new talteNor.CheckGroupBox();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
            this.tlpCombineText.SuspendLayout();
            this.gbCombinePositions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCombineText
            // 
            this.tlpCombineText.ColumnCount = 6;
            this.tlpCombineText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.05672F));
            this.tlpCombineText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.5972F));
            this.tlpCombineText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.270236F));
            this.tlpCombineText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.50733F));
            this.tlpCombineText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.68069F));
            this.tlpCombineText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.75F));
            this.tlpCombineText.Controls.Add(this.lblExportDocumentsPositionCombinedInformationLinkLabel, 1, 0);
            this.tlpCombineText.Controls.Add(this.lblCombineAtPosition, 0, 1);
            this.tlpCombineText.Controls.Add(this.tbxCombineAtPosition, 1, 1);
            this.tlpCombineText.Controls.Add(this.btnCombineAtPosition, 2, 1);
            this.tlpCombineText.Controls.Add(this.lblCombinedText, 3, 1);
            this.tlpCombineText.Controls.Add(this.tbxCombinedText, 4, 1);
            this.tlpCombineText.Controls.Add(this.btnCombinedText, 5, 1);
            this.tlpCombineText.Controls.Add(this.lblExportDocumentCombinedPositionTaricCode, 0, 2);
            this.tlpCombineText.Controls.Add(this.tbxExportDocumentCombinedPositionTaricCode, 1, 2);
            this.tlpCombineText.Controls.Add(this.btnExportDocumentCombinedPositionTaricCode, 2, 2);
            this.tlpCombineText.Controls.Add(this.lblCombineOrigionCountry, 3, 2);
            this.tlpCombineText.Controls.Add(this.tbxCombineOrigionCountry, 4, 2);
            this.tlpCombineText.Controls.Add(this.btnCombineOrigionCountry, 5, 2);
            this.tlpCombineText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCombineText.Location = new System.Drawing.Point(3, 16);
            this.tlpCombineText.Name = "tlpCombineText";
            this.tlpCombineText.RowCount = 5;
            this.tlpCombineText.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCombineText.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCombineText.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCombineText.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpCombineText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpCombineText.Size = new System.Drawing.Size(1177, 103);
            this.tlpCombineText.TabIndex = 0;
            // 
            // lblExportDocumentsPositionCombinedInformationLinkLabel
            // 
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.AutoSize = true;
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(29, 32);
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.Location = new System.Drawing.Point(226, 0);
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.Margin = new System.Windows.Forms.Padding(2);
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.Name = "lblExportDocumentsPositionCombinedInformationLinkLabel";
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.Size = new System.Drawing.Size(321, 17);
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.TabIndex = 12;
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.TabStop = true;
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.Text = "Die Dokumentation finden Sie hier.";
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.UseCompatibleTextRendering = true;
            this.lblExportDocumentsPositionCombinedInformationLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblExportDocumentsPositionCombinedInformationLinkLabel_LinkClicked);
            // 
            // lblCombineAtPosition
            // 
            this.lblCombineAtPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCombineAtPosition.Location = new System.Drawing.Point(3, 17);
            this.lblCombineAtPosition.Name = "lblCombineAtPosition";
            this.lblCombineAtPosition.Size = new System.Drawing.Size(218, 30);
            this.lblCombineAtPosition.TabIndex = 0;
            this.lblCombineAtPosition.Text = "Zusammenfassen ab Positions-Nr.:";
            this.lblCombineAtPosition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCombineAtPosition.UseCompatibleTextRendering = true;
            // 
            // tbxCombineAtPosition
            // 
            this.tbxCombineAtPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxCombineAtPosition.Location = new System.Drawing.Point(227, 20);
            this.tbxCombineAtPosition.Name = "tbxCombineAtPosition";
            this.tbxCombineAtPosition.Size = new System.Drawing.Size(319, 20);
            this.tbxCombineAtPosition.TabIndex = 1;
            // 
            // btnCombineAtPosition
            // 
            this.btnCombineAtPosition.Location = new System.Drawing.Point(552, 20);
            this.btnCombineAtPosition.Name = "btnCombineAtPosition";
            this.btnCombineAtPosition.Size = new System.Drawing.Size(34, 24);
            this.btnCombineAtPosition.TabIndex = 2;
            this.btnCombineAtPosition.Text = "...";
            this.btnCombineAtPosition.UseVisualStyleBackColor = true;
            this.btnCombineAtPosition.Click += new System.EventHandler(this.btnCombineAtPosition_Click);
            // 
            // lblCombinedText
            // 
            this.lblCombinedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCombinedText.Location = new System.Drawing.Point(602, 17);
            this.lblCombinedText.Name = "lblCombinedText";
            this.lblCombinedText.Size = new System.Drawing.Size(188, 30);
            this.lblCombinedText.TabIndex = 3;
            this.lblCombinedText.Text = "Text zusammengefasst: ";
            this.lblCombinedText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCombinedText.UseCompatibleTextRendering = true;
            // 
            // tbxCombinedText
            // 
            this.tbxCombinedText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxCombinedText.Location = new System.Drawing.Point(796, 20);
            this.tbxCombinedText.Name = "tbxCombinedText";
            this.tbxCombinedText.Size = new System.Drawing.Size(332, 20);
            this.tbxCombinedText.TabIndex = 4;
            // 
            // btnCombinedText
            // 
            this.btnCombinedText.Location = new System.Drawing.Point(1134, 20);
            this.btnCombinedText.Name = "btnCombinedText";
            this.btnCombinedText.Size = new System.Drawing.Size(34, 24);
            this.btnCombinedText.TabIndex = 5;
            this.btnCombinedText.Text = "...";
            this.btnCombinedText.UseVisualStyleBackColor = true;
            this.btnCombinedText.Click += new System.EventHandler(this.btnCombinedText_Click);
            // 
            // lblExportDocumentCombinedPositionTaricCode
            // 
            this.lblExportDocumentCombinedPositionTaricCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExportDocumentCombinedPositionTaricCode.Location = new System.Drawing.Point(3, 47);
            this.lblExportDocumentCombinedPositionTaricCode.Name = "lblExportDocumentCombinedPositionTaricCode";
            this.lblExportDocumentCombinedPositionTaricCode.Size = new System.Drawing.Size(218, 30);
            this.lblExportDocumentCombinedPositionTaricCode.TabIndex = 6;
            this.lblExportDocumentCombinedPositionTaricCode.Text = "Taric Code:";
            this.lblExportDocumentCombinedPositionTaricCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExportDocumentCombinedPositionTaricCode.UseCompatibleTextRendering = true;
            // 
            // tbxExportDocumentCombinedPositionTaricCode
            // 
            this.tbxExportDocumentCombinedPositionTaricCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxExportDocumentCombinedPositionTaricCode.Location = new System.Drawing.Point(227, 50);
            this.tbxExportDocumentCombinedPositionTaricCode.Name = "tbxExportDocumentCombinedPositionTaricCode";
            this.tbxExportDocumentCombinedPositionTaricCode.Size = new System.Drawing.Size(319, 20);
            this.tbxExportDocumentCombinedPositionTaricCode.TabIndex = 7;
            // 
            // btnExportDocumentCombinedPositionTaricCode
            // 
            this.btnExportDocumentCombinedPositionTaricCode.Location = new System.Drawing.Point(552, 50);
            this.btnExportDocumentCombinedPositionTaricCode.Name = "btnExportDocumentCombinedPositionTaricCode";
            this.btnExportDocumentCombinedPositionTaricCode.Size = new System.Drawing.Size(34, 24);
            this.btnExportDocumentCombinedPositionTaricCode.TabIndex = 8;
            this.btnExportDocumentCombinedPositionTaricCode.Text = "...";
            this.btnExportDocumentCombinedPositionTaricCode.UseVisualStyleBackColor = true;
            this.btnExportDocumentCombinedPositionTaricCode.Click += new System.EventHandler(this.btnExportDocumentCombinedPositionTaricCode_Click);
            // 
            // lblCombineOrigionCountry
            // 
            this.lblCombineOrigionCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCombineOrigionCountry.Location = new System.Drawing.Point(602, 47);
            this.lblCombineOrigionCountry.Name = "lblCombineOrigionCountry";
            this.lblCombineOrigionCountry.Size = new System.Drawing.Size(188, 30);
            this.lblCombineOrigionCountry.TabIndex = 9;
            this.lblCombineOrigionCountry.Text = "Herkunftsland: ";
            this.lblCombineOrigionCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCombineOrigionCountry.UseCompatibleTextRendering = true;
            // 
            // tbxCombineOrigionCountry
            // 
            this.tbxCombineOrigionCountry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxCombineOrigionCountry.Location = new System.Drawing.Point(796, 50);
            this.tbxCombineOrigionCountry.Name = "tbxCombineOrigionCountry";
            this.tbxCombineOrigionCountry.Size = new System.Drawing.Size(332, 20);
            this.tbxCombineOrigionCountry.TabIndex = 10;
            // 
            // btnCombineOrigionCountry
            // 
            this.btnCombineOrigionCountry.Location = new System.Drawing.Point(1134, 50);
            this.btnCombineOrigionCountry.Name = "btnCombineOrigionCountry";
            this.btnCombineOrigionCountry.Size = new System.Drawing.Size(34, 24);
            this.btnCombineOrigionCountry.TabIndex = 11;
            this.btnCombineOrigionCountry.Text = "...";
            this.btnCombineOrigionCountry.UseVisualStyleBackColor = true;
            this.btnCombineOrigionCountry.Click += new System.EventHandler(this.btnCombineOrigineCountry_Click);
            // 
            // gbCombinePositions
            // 
            this.gbCombinePositions.Checked = false;
            this.gbCombinePositions.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.gbCombinePositions.Controls.Add(this.tlpCombineText);
            this.gbCombinePositions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCombinePositions.Location = new System.Drawing.Point(0, 0);
            this.gbCombinePositions.Name = "gbCombinePositions";
            this.gbCombinePositions.Size = new System.Drawing.Size(1183, 122);
            this.gbCombinePositions.TabIndex = 12;
            this.gbCombinePositions.TabStop = false;
            this.gbCombinePositions.Text = "Positionen zusammenfassen";
            // 
            // ExportDocumentsPositionCombinedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbCombinePositions);
            this.MinimumSize = new System.Drawing.Size(441, 80);
            this.Name = "ExportDocumentsPositionCombinedControl";
            this.Size = new System.Drawing.Size(1183, 122);
            ((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
            this.tlpCombineText.ResumeLayout(false);
            this.tlpCombineText.PerformLayout();
            this.gbCombinePositions.ResumeLayout(false);
            this.gbCombinePositions.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
    }
}
