namespace melveFen.Forms.Versand.SendungsdatenImport
{
    partial class SendungsdatenImportVorschau
    {
        private global::System.ComponentModel.IContainer components;

        private global::privaNix.cylatroDialogHeader cylatroDialogHeader1;

        private global::privaNix.cylatroDialogFooter cylatroDialogFooter1;

        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private global::System.Windows.Forms.GroupBox groupBoxFile;

        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        private global::System.Windows.Forms.Button buttonSearchFile;

        private global::System.Windows.Forms.TextBox txtFileName;

        private global::System.Windows.Forms.ErrorProvider errorProvider1;

        private global::System.Windows.Forms.GroupBox groupBoxExpected;

        private global::System.Windows.Forms.OpenFileDialog ofdFile;

        private global::melveFen.Forms.Versand.SendungsdatenImport.SendungsdatenImportErgebnis sendungsdatenImportErgebnis1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(melveFen.Forms.Versand.SendungsdatenImport.SendungsdatenImportVorschau));
            this.cylatroDialogHeader1 = new global::privaNix.cylatroDialogHeader();
            this.cylatroDialogFooter1 = new global::privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
            this.groupBoxFile = new global::System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new global::System.Windows.Forms.TableLayoutPanel();
            this.buttonSearchFile = new global::System.Windows.Forms.Button();
            this.txtFileName = new global::System.Windows.Forms.TextBox();
            this.groupBoxExpected = new global::System.Windows.Forms.GroupBox();
            this.ofdFile = new global::System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new global::System.Windows.Forms.ErrorProvider(this.components);
            this.sendungsdatenImportErgebnis1 = new global::melveFen.Forms.Versand.SendungsdatenImport.SendungsdatenImportErgebnis();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxFile.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxExpected.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = global::System.Drawing.Color.White;
            this.cylatroDialogHeader1.Description = "Dateiname, die die Sendungsdaten enthält. \r\nLassen Sie den Dateinamen leer für di" +
    "e Übernahme einer neuen Datei.\r\n";
            this.cylatroDialogHeader1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new global::System.Drawing.Point(0, 0);
            this.cylatroDialogHeader1.Margin = new global::System.Windows.Forms.Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new global::System.Drawing.Size(778, 50);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.Text = "Sendungsdatenimport - Vorschau";
            this.cylatroDialogHeader1.TextImage = ((global::System.Drawing.Image)(resources.GetObject("cylatroDialogHeader1.TextImage")));
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = global::System.Drawing.SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("cylatroDialogFooter1.Buttons"))));
            this.cylatroDialogFooter1.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new global::System.Drawing.Point(0, 462);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new global::System.Drawing.Size(778, 42);
            this.cylatroDialogFooter1.TabIndex = 1;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxFile, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxExpected, 0, 1);
            this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new global::System.Drawing.Size(778, 412);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBoxFile
            // 
            this.groupBoxFile.AutoSize = true;
            this.groupBoxFile.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxFile.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFile.Location = new global::System.Drawing.Point(3, 3);
            this.groupBoxFile.Name = "groupBoxFile";
            this.groupBoxFile.Size = new global::System.Drawing.Size(772, 48);
            this.groupBoxFile.TabIndex = 0;
            this.groupBoxFile.TabStop = false;
            this.groupBoxFile.Text = "Dateiname";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.buttonSearchFile, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtFileName, 0, 0);
            this.tableLayoutPanel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new global::System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new global::System.Drawing.Size(766, 29);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // buttonSearchFile
            // 
            this.buttonSearchFile.AutoSize = true;
            this.buttonSearchFile.Location = new global::System.Drawing.Point(682, 3);
            this.buttonSearchFile.Name = "buttonSearchFile";
            this.buttonSearchFile.Size = new global::System.Drawing.Size(81, 23);
            this.buttonSearchFile.TabIndex = 0;
            this.buttonSearchFile.Text = "Durchsuchen";
            this.buttonSearchFile.UseVisualStyleBackColor = true;
            this.buttonSearchFile.Click += new global::System.EventHandler(this.buttonSearchFile_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtFileName.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.txtFileName.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.errorProvider1.SetIconPadding(this.txtFileName, -25);
            this.txtFileName.Location = new global::System.Drawing.Point(3, 3);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new global::System.Drawing.Size(673, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // groupBoxExpected
            // 
            this.groupBoxExpected.Controls.Add(this.sendungsdatenImportErgebnis1);
            this.groupBoxExpected.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExpected.Location = new global::System.Drawing.Point(3, 57);
            this.groupBoxExpected.Name = "groupBoxExpected";
            this.groupBoxExpected.Size = new global::System.Drawing.Size(772, 352);
            this.groupBoxExpected.TabIndex = 1;
            this.groupBoxExpected.TabStop = false;
            this.groupBoxExpected.Text = "Übernahme";
            // 
            // ofdFile
            // 
            this.ofdFile.DefaultExt = "*.csv";
            this.ofdFile.Filter = "Text Dateien|*.csv;*.txt|Alle Dateien (*.*)|*.*";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // sendungsdatenImportErgebnis1
            // 
            this.sendungsdatenImportErgebnis1.DataSource = null;
            this.sendungsdatenImportErgebnis1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.sendungsdatenImportErgebnis1.Location = new global::System.Drawing.Point(3, 16);
            this.sendungsdatenImportErgebnis1.Name = "sendungsdatenImportErgebnis1";
            this.sendungsdatenImportErgebnis1.Size = new global::System.Drawing.Size(766, 333);
            this.sendungsdatenImportErgebnis1.TabIndex = 0;
            // 
            // SendungsdatenImportVorschau
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(778, 504);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Name = "SendungsdatenImportVorschau";
            this.Text = "Sendungsdatenimport Vorlage";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxFile.ResumeLayout(false);
            this.groupBoxFile.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxExpected.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
