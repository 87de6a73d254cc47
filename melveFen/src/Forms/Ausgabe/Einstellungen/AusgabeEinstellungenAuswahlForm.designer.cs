using System.Windows.Forms;
using melveFen.Forms.Ausgabe.Einstellungen;
using privaNix;

namespace melveFen.Forms.Ausgabe.Einstellungen
{
    partial class AusgabeEinstellungenAuswahlForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AusgabeEinstellungenAuswahlForm));
            footer = new cylatroDialogFooter();
            cylatroDialogHeader1 = new cylatroDialogHeader();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ctrlExportieren = new AusgabeEinstellungenAuswahlExportierenControl();
            ctrlSpeichern = new AusgabeEinstellungenAuswahlSpeichernControl();
            ctrlMailen = new AusgabeEinstellungenAuswahlMailenControl();
            ctrlFaxen = new AusgabeEinstellungenAuswahlFaxenControl();
            ctrlDrucken = new AusgabeEinstellungenAuswahlDruckenControl();
            lblWarning = new System.Windows.Forms.Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // footer
            // 
            footer.BackColor = System.Drawing.SystemColors.Control;
            footer.Dock = System.Windows.Forms.DockStyle.Fill;
            footer.Location = new System.Drawing.Point(3, 484);
            footer.Name = "footer";
            footer.Size = new System.Drawing.Size(450, 42);
            footer.TabIndex = 0;
            footer.Text = "cylatroDialogFooter1";
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            cylatroDialogHeader1.Description = "Hier können Sie im Detail die Einstellungen zur Ausgabe ändern";
            cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
            cylatroDialogHeader1.HelpText = "Dokumentation";
            cylatroDialogHeader1.HelpUrl = "";
            cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            cylatroDialogHeader1.Size = new System.Drawing.Size(456, 50);
            cylatroDialogHeader1.TabIndex = 7;
            cylatroDialogHeader1.Text = "Erweiterte Ausgabeeinstellungen";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(ctrlExportieren, 0, 5);
            tableLayoutPanel1.Controls.Add(ctrlSpeichern, 0, 4);
            tableLayoutPanel1.Controls.Add(ctrlMailen, 0, 3);
            tableLayoutPanel1.Controls.Add(ctrlFaxen, 0, 2);
            tableLayoutPanel1.Controls.Add(ctrlDrucken, 0, 1);
            tableLayoutPanel1.Controls.Add(cylatroDialogHeader1, 0, 0);
            tableLayoutPanel1.Controls.Add(footer, 0, 7);
            tableLayoutPanel1.Controls.Add(lblWarning, 0, 6);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 8;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(456, 529);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // ctrlExportieren
            // 
            ctrlExportieren.AutoSize = true;
            ctrlExportieren.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlExportieren.Location = new System.Drawing.Point(3, 441);
            ctrlExportieren.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            ctrlExportieren.Name = "ctrlExportieren";
            ctrlExportieren.Size = new System.Drawing.Size(450, 49);
            ctrlExportieren.TabIndex = 5;
            // 
            // ctrlSpeichern
            // 
            ctrlSpeichern.AutoSize = true;
            ctrlSpeichern.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlSpeichern.Location = new System.Drawing.Point(3, 377);
            ctrlSpeichern.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            ctrlSpeichern.Name = "ctrlSpeichern";
            ctrlSpeichern.Size = new System.Drawing.Size(450, 52);
            ctrlSpeichern.TabIndex = 4;
            // 
            // ctrlMailen
            // 
            ctrlMailen.AutoSize = true;
            ctrlMailen.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlMailen.Location = new System.Drawing.Point(3, 262);
            ctrlMailen.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            ctrlMailen.Name = "ctrlMailen";
            ctrlMailen.Size = new System.Drawing.Size(450, 103);
            ctrlMailen.TabIndex = 3;
            // 
            // ctrlFaxen
            // 
            ctrlFaxen.AutoSize = true;
            ctrlFaxen.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlFaxen.Location = new System.Drawing.Point(3, 171);
            ctrlFaxen.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            ctrlFaxen.Name = "ctrlFaxen";
            ctrlFaxen.Size = new System.Drawing.Size(450, 79);
            ctrlFaxen.TabIndex = 2;
            // 
            // ctrlDrucken
            // 
            ctrlDrucken.AutoSize = true;
            ctrlDrucken.Dock = System.Windows.Forms.DockStyle.Fill;
            ctrlDrucken.Location = new System.Drawing.Point(3, 53);
            ctrlDrucken.Margin = new System.Windows.Forms.Padding(3, 3, 3, 9);
            ctrlDrucken.Name = "ctrlDrucken";
            ctrlDrucken.Size = new System.Drawing.Size(450, 106);
            ctrlDrucken.TabIndex = 1;
            // 
            // lblWarning
            // 
            lblWarning.AutoSize = true;
            lblWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            lblWarning.Location = new System.Drawing.Point(3, 100);
            lblWarning.Margin = new System.Windows.Forms.Padding(3, 50, 3, 50);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new System.Drawing.Size(450, 331);
            lblWarning.TabIndex = 6;
            lblWarning.Text = "Es wurde keine passende Vorlage gefunden. Bitte prüfen Sie Ihre Vorlagen in der Vorlagenverwaltung.";
            lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AusgabeEinstellungenAuswahlForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(456, 529);
            Controls.Add(tableLayoutPanel1);
            Name = "AusgabeEinstellungenAuswahlForm";
            Text = "Erweiterte Ausgabeeinstellungen";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private cylatroDialogFooter footer;
        private cylatroDialogHeader cylatroDialogHeader1;
        private TableLayoutPanel tableLayoutPanel1;
        private AusgabeEinstellungenAuswahlDruckenControl ctrlDrucken;
        private AusgabeEinstellungenAuswahlFaxenControl ctrlFaxen;
        private AusgabeEinstellungenAuswahlMailenControl ctrlMailen;
        private AusgabeEinstellungenAuswahlSpeichernControl ctrlSpeichern;
        private Label lblWarning;
        private AusgabeEinstellungenAuswahlExportierenControl ctrlExportieren;
    }
}
