using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Internal.Wrapper;

namespace melveFen.Forms.Einstellungen.Ausgabe.Arbeitsplatz;

partial class ArbeitsplatzverwaltungAusgabeControl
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
        if (disposing && (components is not null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            tlpMain = new TableLayoutPanel();
            gbFormulare = new System.Windows.Forms.GroupBox();
            lvVorlagensets = new DataListView();
            gbDruckEinstellungen = new System.Windows.Forms.GroupBox();
            tlpGobaleEinstellungen = new TableLayoutPanel();
            lblFax = new System.Windows.Forms.Label();
            cmbDrucker1 = new System.Windows.Forms.ComboBox();
            cmbDrucker2 = new System.Windows.Forms.ComboBox();
            nudDrucker1Exemplare = new System.Windows.Forms.NumericUpDown();
            nudDrucker2Exemplare = new System.Windows.Forms.NumericUpDown();
            lblDrucker1 = new System.Windows.Forms.Label();
            lblDrucker2 = new System.Windows.Forms.Label();
            lblDrucker1AnzahlExemplare = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            cmbFaxdrucker = new System.Windows.Forms.ComboBox();
            tlpMain.SuspendLayout();
            gbFormulare.SuspendLayout();
            gbDruckEinstellungen.SuspendLayout();
            tlpGobaleEinstellungen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudDrucker1Exemplare).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudDrucker2Exemplare).BeginInit();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Controls.Add(gbFormulare, 0, 0);
            tlpMain.Controls.Add(gbDruckEinstellungen, 0, 1);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Margin = new System.Windows.Forms.Padding(4);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 2;
            tlpMain.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new RowStyle());
            tlpMain.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tlpMain.Size = new System.Drawing.Size(1019, 674);
            tlpMain.TabIndex = 0;
            // 
            // gbFormulare
            // 
            gbFormulare.AutoSize = true;
            gbFormulare.Controls.Add(lvVorlagensets);
            gbFormulare.Dock = System.Windows.Forms.DockStyle.Fill;
            gbFormulare.Location = new System.Drawing.Point(4, 4);
            gbFormulare.Margin = new System.Windows.Forms.Padding(4);
            gbFormulare.Name = "gbFormulare";
            gbFormulare.Padding = new System.Windows.Forms.Padding(4);
            gbFormulare.Size = new System.Drawing.Size(1011, 536);
            gbFormulare.TabIndex = 0;
            gbFormulare.TabStop = false;
            gbFormulare.Text = "Vorlagensets";
            // 
            // lvVorlagensets
            // 
            lvVorlagensets.AllowRearrangingDragAndDrop = false;
            lvVorlagensets.AutoSelectAddedItem = true;
            lvVorlagensets.AutoSelectFirstItem = true;
            lvVorlagensets.AutoSelectNextItemAfterRemoval = true;
            lvVorlagensets.AutoSize = true;
            lvVorlagensets.CheckBoxes = false;
            lvVorlagensets.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            lvVorlagensets.DataMember = "";
            lvVorlagensets.DataSource = null;
            lvVorlagensets.Dock = System.Windows.Forms.DockStyle.Fill;
            lvVorlagensets.EditCommand = null;
            lvVorlagensets.EmptyListMessage = "Keine Einträge vorhanden.";
            lvVorlagensets.Filter = null;
            lvVorlagensets.InfoText = null;
            lvVorlagensets.IsLoading = false;
            lvVorlagensets.Location = new System.Drawing.Point(4, 19);
            lvVorlagensets.Margin = new System.Windows.Forms.Padding(5);
            lvVorlagensets.MultiSelect = true;
            lvVorlagensets.Name = "lvVorlagensets";
            lvVorlagensets.RemoveCommand = null;
            lvVorlagensets.SelectedItem = null;
            lvVorlagensets.Size = new System.Drawing.Size(1003, 513);
            lvVorlagensets.TabIndex = 0;
            lvVorlagensets.SelectionChanged += lvVorlagensets_SelectionChanged;
            // 
            // gbDruckEinstellungen
            // 
            gbDruckEinstellungen.AutoSize = true;
            gbDruckEinstellungen.Controls.Add(tlpGobaleEinstellungen);
            gbDruckEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            gbDruckEinstellungen.Location = new System.Drawing.Point(4, 548);
            gbDruckEinstellungen.Margin = new System.Windows.Forms.Padding(4);
            gbDruckEinstellungen.Name = "gbDruckEinstellungen";
            gbDruckEinstellungen.Padding = new System.Windows.Forms.Padding(4);
            gbDruckEinstellungen.Size = new System.Drawing.Size(1011, 122);
            gbDruckEinstellungen.TabIndex = 1;
            gbDruckEinstellungen.TabStop = false;
            gbDruckEinstellungen.Text = "Druckereinstellungen";
            // 
            // tlpGobaleEinstellungen
            // 
            tlpGobaleEinstellungen.AutoSize = true;
            tlpGobaleEinstellungen.ColumnCount = 4;
            tlpGobaleEinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpGobaleEinstellungen.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpGobaleEinstellungen.ColumnStyles.Add(new ColumnStyle());
            tlpGobaleEinstellungen.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            tlpGobaleEinstellungen.Controls.Add(lblFax, 0, 2);
            tlpGobaleEinstellungen.Controls.Add(cmbDrucker1, 1, 0);
            tlpGobaleEinstellungen.Controls.Add(cmbDrucker2, 1, 1);
            tlpGobaleEinstellungen.Controls.Add(nudDrucker1Exemplare, 3, 0);
            tlpGobaleEinstellungen.Controls.Add(nudDrucker2Exemplare, 3, 1);
            tlpGobaleEinstellungen.Controls.Add(lblDrucker1, 0, 0);
            tlpGobaleEinstellungen.Controls.Add(lblDrucker2, 0, 1);
            tlpGobaleEinstellungen.Controls.Add(lblDrucker1AnzahlExemplare, 2, 0);
            tlpGobaleEinstellungen.Controls.Add(label4, 2, 1);
            tlpGobaleEinstellungen.Controls.Add(cmbFaxdrucker, 1, 2);
            tlpGobaleEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpGobaleEinstellungen.Location = new System.Drawing.Point(4, 19);
            tlpGobaleEinstellungen.Margin = new System.Windows.Forms.Padding(4);
            tlpGobaleEinstellungen.Name = "tlpGobaleEinstellungen";
            tlpGobaleEinstellungen.RowCount = 3;
            tlpGobaleEinstellungen.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tlpGobaleEinstellungen.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tlpGobaleEinstellungen.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            tlpGobaleEinstellungen.Size = new System.Drawing.Size(1003, 99);
            tlpGobaleEinstellungen.TabIndex = 0;
            // 
            // lblFax
            // 
            lblFax.AutoSize = true;
            lblFax.Dock = System.Windows.Forms.DockStyle.Fill;
            lblFax.Location = new System.Drawing.Point(4, 66);
            lblFax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblFax.Name = "lblFax";
            lblFax.Size = new System.Drawing.Size(74, 33);
            lblFax.TabIndex = 8;
            lblFax.Text = "Faxgerät:";
            lblFax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDrucker1
            // 
            cmbDrucker1.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbDrucker1.FormattingEnabled = true;
            cmbDrucker1.Location = new System.Drawing.Point(86, 4);
            cmbDrucker1.Margin = new System.Windows.Forms.Padding(4);
            cmbDrucker1.Name = "cmbDrucker1";
            cmbDrucker1.Size = new System.Drawing.Size(760, 24);
            cmbDrucker1.TabIndex = 1;
            cmbDrucker1.SelectedIndexChanged += cmbDrucker1_SelectedIndexChanged;
            // 
            // cmbDrucker2
            // 
            cmbDrucker2.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbDrucker2.FormattingEnabled = true;
            cmbDrucker2.Location = new System.Drawing.Point(86, 37);
            cmbDrucker2.Margin = new System.Windows.Forms.Padding(4);
            cmbDrucker2.Name = "cmbDrucker2";
            cmbDrucker2.Size = new System.Drawing.Size(760, 24);
            cmbDrucker2.TabIndex = 5;
            cmbDrucker2.SelectedIndexChanged += cmbDrucker2_SelectedIndexChanged;
            // 
            // nudDrucker1Exemplare
            // 
            nudDrucker1Exemplare.Dock = System.Windows.Forms.DockStyle.Fill;
            nudDrucker1Exemplare.Location = new System.Drawing.Point(940, 4);
            nudDrucker1Exemplare.Margin = new System.Windows.Forms.Padding(4);
            nudDrucker1Exemplare.Name = "nudDrucker1Exemplare";
            nudDrucker1Exemplare.Size = new System.Drawing.Size(59, 22);
            nudDrucker1Exemplare.TabIndex = 3;
            nudDrucker1Exemplare.Value = new decimal([1, 0, 0, 0]);
            nudDrucker1Exemplare.ValueChanged += nudDrucker1Exemplare_ValueChanged;
            // 
            // nudDrucker2Exemplare
            // 
            nudDrucker2Exemplare.Dock = System.Windows.Forms.DockStyle.Fill;
            nudDrucker2Exemplare.Location = new System.Drawing.Point(940, 37);
            nudDrucker2Exemplare.Margin = new System.Windows.Forms.Padding(4);
            nudDrucker2Exemplare.Name = "nudDrucker2Exemplare";
            nudDrucker2Exemplare.Size = new System.Drawing.Size(59, 22);
            nudDrucker2Exemplare.TabIndex = 7;
            nudDrucker2Exemplare.ValueChanged += nudDrucker2Exemplare_ValueChanged;
            // 
            // lblDrucker1
            // 
            lblDrucker1.AutoSize = true;
            lblDrucker1.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDrucker1.Location = new System.Drawing.Point(4, 0);
            lblDrucker1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDrucker1.Name = "lblDrucker1";
            lblDrucker1.Size = new System.Drawing.Size(74, 33);
            lblDrucker1.TabIndex = 0;
            lblDrucker1.Text = "Drucker 1:";
            lblDrucker1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDrucker2
            // 
            lblDrucker2.AutoSize = true;
            lblDrucker2.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDrucker2.Location = new System.Drawing.Point(4, 33);
            lblDrucker2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDrucker2.Name = "lblDrucker2";
            lblDrucker2.Size = new System.Drawing.Size(74, 33);
            lblDrucker2.TabIndex = 4;
            lblDrucker2.Text = "Drucker 2:";
            lblDrucker2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDrucker1AnzahlExemplare
            // 
            lblDrucker1AnzahlExemplare.AutoSize = true;
            lblDrucker1AnzahlExemplare.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDrucker1AnzahlExemplare.Location = new System.Drawing.Point(854, 0);
            lblDrucker1AnzahlExemplare.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDrucker1AnzahlExemplare.Name = "lblDrucker1AnzahlExemplare";
            lblDrucker1AnzahlExemplare.Size = new System.Drawing.Size(78, 33);
            lblDrucker1AnzahlExemplare.TabIndex = 2;
            lblDrucker1AnzahlExemplare.Text = "Exemplare:";
            lblDrucker1AnzahlExemplare.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = System.Windows.Forms.DockStyle.Fill;
            label4.Location = new System.Drawing.Point(854, 33);
            label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(78, 33);
            label4.TabIndex = 6;
            label4.Text = "Exemplare:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbFaxdrucker
            // 
            cmbFaxdrucker.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbFaxdrucker.FormattingEnabled = true;
            cmbFaxdrucker.Location = new System.Drawing.Point(86, 70);
            cmbFaxdrucker.Margin = new System.Windows.Forms.Padding(4);
            cmbFaxdrucker.Name = "cmbFaxdrucker";
            cmbFaxdrucker.Size = new System.Drawing.Size(760, 24);
            cmbFaxdrucker.TabIndex = 9;
            cmbFaxdrucker.SelectedIndexChanged += cmbFaxdrucker_SelectedIndexChanged;
            // 
            // ArbeitsplatzverwaltungAusgabeControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tlpMain);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "ArbeitsplatzverwaltungAusgabeControl";
            Size = new System.Drawing.Size(1019, 674);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            gbFormulare.ResumeLayout(false);
            gbFormulare.PerformLayout();
            gbDruckEinstellungen.ResumeLayout(false);
            gbDruckEinstellungen.PerformLayout();
            tlpGobaleEinstellungen.ResumeLayout(false);
            tlpGobaleEinstellungen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudDrucker1Exemplare).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudDrucker2Exemplare).EndInit();
            ResumeLayout(false);
            PerformLayout();

    }

    #endregion
    private System.Windows.Forms.TableLayoutPanel tlpMain;
    private System.Windows.Forms.GroupBox gbFormulare;
    private System.Windows.Forms.GroupBox gbDruckEinstellungen;
    private DataListView lvVorlagensets;
    private System.Windows.Forms.TableLayoutPanel tlpGobaleEinstellungen;
    private System.Windows.Forms.ComboBox cmbDrucker1;
    private System.Windows.Forms.ComboBox cmbDrucker2;
    private System.Windows.Forms.NumericUpDown nudDrucker1Exemplare;
    private System.Windows.Forms.NumericUpDown nudDrucker2Exemplare;
    private System.Windows.Forms.Label lblDrucker1;
    private System.Windows.Forms.Label lblDrucker2;
    private System.Windows.Forms.Label lblDrucker1AnzahlExemplare;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lblFax;
    private System.Windows.Forms.ComboBox cmbFaxdrucker;
}
