namespace melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Views
{
    partial class AbrechnungszeitraumView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this._tlpAbrechnungszeitraum = new System.Windows.Forms.TableLayoutPanel();
            this._lblAbrechnungszeitraum = new System.Windows.Forms.Label();
            this._cbAbrechnungszeitraum = new System.Windows.Forms.ComboBox();
            this._txtAbrechnungszeitraumInfo = new System.Windows.Forms.TextBox();
            this._lblBeginIntervall = new System.Windows.Forms.Label();
            this._dtpBeginIntervall = new System.Windows.Forms.DateTimePicker();
            this._cbWochentage = new System.Windows.Forms.ComboBox();
            this._cbTage = new System.Windows.Forms.ComboBox();
            this._tlpAbrechnungszeitraum.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tlpAbrechnungszeitraum
            // 
            this._tlpAbrechnungszeitraum.ColumnCount = 3;
            this._tlpAbrechnungszeitraum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this._tlpAbrechnungszeitraum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this._tlpAbrechnungszeitraum.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tlpAbrechnungszeitraum.Controls.Add(this._lblAbrechnungszeitraum, 0, 0);
            this._tlpAbrechnungszeitraum.Controls.Add(this._cbAbrechnungszeitraum, 1, 0);
            this._tlpAbrechnungszeitraum.Controls.Add(this._txtAbrechnungszeitraumInfo, 2, 0);
            this._tlpAbrechnungszeitraum.Controls.Add(this._lblBeginIntervall, 0, 1);
            this._tlpAbrechnungszeitraum.Controls.Add(this._cbWochentage, 1, 1);
            this._tlpAbrechnungszeitraum.Controls.Add(this._cbTage, 1, 1);
            this._tlpAbrechnungszeitraum.Controls.Add(this._dtpBeginIntervall, 1, 1);
            this._tlpAbrechnungszeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tlpAbrechnungszeitraum.Location = new System.Drawing.Point(0, 0);
            this._tlpAbrechnungszeitraum.Name = "_tlpAbrechnungszeitraum";
            this._tlpAbrechnungszeitraum.RowCount = 3;
            this._tlpAbrechnungszeitraum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpAbrechnungszeitraum.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpAbrechnungszeitraum.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpAbrechnungszeitraum.Size = new System.Drawing.Size(876, 218);
            this._tlpAbrechnungszeitraum.TabIndex = 2;
            // 
            // _lblAbrechnungszeitraum
            // 
            this._lblAbrechnungszeitraum.AutoSize = true;
            this._lblAbrechnungszeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblAbrechnungszeitraum.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._lblAbrechnungszeitraum.Location = new System.Drawing.Point(3, 0);
            this._lblAbrechnungszeitraum.Name = "_lblAbrechnungszeitraum";
            this._lblAbrechnungszeitraum.Size = new System.Drawing.Size(125, 27);
            this._lblAbrechnungszeitraum.TabIndex = 6;
            this._lblAbrechnungszeitraum.Text = "Intervall:";
            this._lblAbrechnungszeitraum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _cbAbrechnungszeitraum
            // 
            this._cbAbrechnungszeitraum.Dock = System.Windows.Forms.DockStyle.Fill;
            this._cbAbrechnungszeitraum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbAbrechnungszeitraum.FormattingEnabled = true;
            this._cbAbrechnungszeitraum.Items.AddRange(new object[] {
            "Jährlich",
            "Quartal",
            "Monatlich",
            "Zum 15. und letzten des Monats",
            "Wöchentlich",
            ""});
            this._cbAbrechnungszeitraum.Location = new System.Drawing.Point(134, 3);
            this._cbAbrechnungszeitraum.Name = "_cbAbrechnungszeitraum";
            this._cbAbrechnungszeitraum.Size = new System.Drawing.Size(300, 21);
            this._cbAbrechnungszeitraum.TabIndex = 5;
            // 
            // _txtAbrechnungszeitraumInfo
            // 
            this._txtAbrechnungszeitraumInfo.BackColor = System.Drawing.Color.White;
            this._txtAbrechnungszeitraumInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._txtAbrechnungszeitraumInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtAbrechnungszeitraumInfo.Location = new System.Drawing.Point(443, 6);
            this._txtAbrechnungszeitraumInfo.Margin = new System.Windows.Forms.Padding(6);
            this._txtAbrechnungszeitraumInfo.Multiline = true;
            this._txtAbrechnungszeitraumInfo.Name = "_txtAbrechnungszeitraumInfo";
            this._txtAbrechnungszeitraumInfo.ReadOnly = true;
            this._tlpAbrechnungszeitraum.SetRowSpan(this._txtAbrechnungszeitraumInfo, 2);
            this._txtAbrechnungszeitraumInfo.Size = new System.Drawing.Size(427, 179);
            this._txtAbrechnungszeitraumInfo.TabIndex = 7;
            // 
            // _lblBeginIntervall
            // 
            this._lblBeginIntervall.AutoSize = true;
            this._lblBeginIntervall.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblBeginIntervall.Location = new System.Drawing.Point(3, 34);
            this._lblBeginIntervall.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this._lblBeginIntervall.Name = "_lblBeginIntervall";
            this._lblBeginIntervall.Size = new System.Drawing.Size(125, 154);
            this._lblBeginIntervall.TabIndex = 8;
            this._lblBeginIntervall.Text = "Beginn Intervall:";
            // 
            // _cbWochentage
            // 
            this._cbWochentage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._cbWochentage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbWochentage.FormattingEnabled = true;
            this._cbWochentage.Items.AddRange(new object[] {
            "Sonntag",
            "Montag",
            "Dienstag",
            "Mittwoch",
            "Donnerstag",
            "Freitag",
            "Samstag"});
            this._cbWochentage.Location = new System.Drawing.Point(3, 194);
            this._cbWochentage.Name = "_cbWochentage";
            this._cbWochentage.Size = new System.Drawing.Size(125, 21);
            this._cbWochentage.TabIndex = 10;
            this._cbWochentage.Visible = false;
            // 
            // _cbTage
            // 
            this._cbTage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._cbTage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbTage.FormattingEnabled = true;
            this._cbTage.Items.AddRange(new object[] {
            "1. Tag des Monats",
            "2. Tag des Monats",
            "3. Tag des Monats",
            "4. Tag des Monats",
            "5. Tag des Monats",
            "6. Tag des Monats",
            "7. Tag des Monats",
            "8. Tag des Monats",
            "9. Tag des Monats",
            "10. Tag des Monats",
            "11. Tag des Monats",
            "12. Tag des Monats",
            "13. Tag des Monats",
            "14. Tag des Monats",
            "15. Tag des Monats",
            "16. Tag des Monats",
            "17. Tag des Monats",
            "18. Tag des Monats",
            "19. Tag des Monats",
            "20. Tag des Monats",
            "21. Tag des Monats",
            "22. Tag des Monats",
            "23. Tag des Monats",
            "24. Tag des Monats",
            "25. Tag des Monats",
            "26. Tag des Monats",
            "27. Tag des Monats",
            "28. Tag des Monats",
            "29. Tag des Monats",
            "30. Tag des Monats",
            "31. Tag des Monats"});
            this._cbTage.Location = new System.Drawing.Point(134, 30);
            this._cbTage.Name = "_cbTage";
            this._cbTage.Size = new System.Drawing.Size(300, 21);
            this._cbTage.TabIndex = 10;
            this._cbTage.Visible = false;
            // 
            // _dtpBeginIntervall
            // 
            this._dtpBeginIntervall.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._dtpBeginIntervall.Location = new System.Drawing.Point(134, 30);
            this._dtpBeginIntervall.Name = "_dtpBeginIntervall";
            this._dtpBeginIntervall.Size = new System.Drawing.Size(300, 21);
            this._dtpBeginIntervall.TabIndex = 10;
            this._dtpBeginIntervall.Visible = false;
            // 
            // AbrechnungszeitraumView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tlpAbrechnungszeitraum);
            this.Name = "AbrechnungszeitraumView";
            this.Size = new System.Drawing.Size(876, 218);
            this._tlpAbrechnungszeitraum.ResumeLayout(false);
            this._tlpAbrechnungszeitraum.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel _tlpAbrechnungszeitraum;
        private System.Windows.Forms.Label _lblAbrechnungszeitraum;
        private System.Windows.Forms.ComboBox _cbAbrechnungszeitraum;
        private System.Windows.Forms.TextBox _txtAbrechnungszeitraumInfo;
        private System.Windows.Forms.Label _lblBeginIntervall;
        private System.Windows.Forms.DateTimePicker _dtpBeginIntervall;
        private System.Windows.Forms.ComboBox _cbTage;
        private System.Windows.Forms.ComboBox _cbWochentage;
    }
}
