namespace melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Forms
{
    partial class FilterControl
    {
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
    }
}

namespace melveFen.Forms.Beschaffungsverwaltung.Bestellungsliste.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using melveFen.Properties;

    using prireTec.BusinessLayer.Beschaffungsverwaltung;
    using prireTec.BusinessLayer.Beschaffungsverwaltung.Bestellungsliste;

    using privaNix;

    using CYLATRO.Wawi.Contracts;

    partial class FilterControl : cylatroUserControl, ILocalizable
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Datenvalidierung
        /// </summary>
        private ErrorProvider errorProvider1;

        /// <summary>
        /// UI-Control (Benutzersteuerelement) welches eine Anzeige und Eingabe des Zeitraums darstellt
        /// </summary>
        private BeschaffungsZeitraumPicker bestellungenZeitraumPicker;

        /// <summary>
        /// Tablelayoutpanel
        /// </summary>
        private TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// stb-Control, bei dem man im Bestellungsverlauf die zu suchende Bestellnummer eingeben kann
        /// </summary>
        private CustomizableSearchTextBox stbVorgang;

        /// <summary>
        /// stb-Control, bei dem man im Bestellungsverlauf die zu suchenden Anfangsbuchstaben des Kunden eingeben kann
        /// </summary>
        private CustomizableSearchTextBox stbKunde;

        /// <summary>
        /// stb-Control, bei dem man im Bestellungsverlauf die zu suchenden Anfangsbuchstaben der Positionen eingeben kann
        /// </summary>
        private CustomizableSearchTextBox stbPosition;

        /// <summary>
        /// Layoutpanel für Buttons
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// Button zum Aktualisieren der Daten
        /// </summary>
        private Button btnRefresh;

        /// <summary>
        /// Button zum Löschen der Filter
        /// </summary>
        private Button btnDeleteFilters;

        /// <summary>
        /// Checkbox für die unbestätigten Bestellungen
        /// </summary>
        private CheckBox chkOnlyUnconfirmedOrders;

        /// <summary>
        /// stb-Control, bei dem man im Bestellungsverlauf die zu suchenden Anfangsbuchstaben des Lieferanten eingeben kann
        /// </summary>
        private CustomizableSearchTextBox stbLieferant;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterControl));
            bestellungenZeitraumPicker = new privaNix.BeschaffungsZeitraumPicker();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            stbLieferant = new privaNix.CustomizableSearchTextBox();
            stbVorgang = new privaNix.CustomizableSearchTextBox();
            stbKunde = new privaNix.CustomizableSearchTextBox();
            stbPosition = new privaNix.CustomizableSearchTextBox();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            btnRefresh = new System.Windows.Forms.Button();
            btnDeleteFilters = new System.Windows.Forms.Button();
            chkOnlyUnconfirmedOrders = new System.Windows.Forms.CheckBox();
            ((ISupportInitialize)(errorProvider1)).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // bestellungenZeitraumPicker
            // 
            bestellungenZeitraumPicker.AutoSize = true;
            bestellungenZeitraumPicker.Dock = System.Windows.Forms.DockStyle.Right;
            bestellungenZeitraumPicker.Location = new System.Drawing.Point(1190, 0);
            bestellungenZeitraumPicker.Margin = new System.Windows.Forms.Padding(0);
            bestellungenZeitraumPicker.Name = "bestellungenZeitraumPicker";
            tableLayoutPanel2.SetRowSpan(bestellungenZeitraumPicker, 2);
            bestellungenZeitraumPicker.Size = new System.Drawing.Size(150, 56);
            bestellungenZeitraumPicker.TabIndex = 6;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 9;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            tableLayoutPanel2.Controls.Add(stbLieferant, 1, 0);
            tableLayoutPanel2.Controls.Add(bestellungenZeitraumPicker, 8, 0);
            tableLayoutPanel2.Controls.Add(stbVorgang, 0, 0);
            tableLayoutPanel2.Controls.Add(stbKunde, 3, 0);
            tableLayoutPanel2.Controls.Add(stbPosition, 2, 0);
            tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 4, 0);
            tableLayoutPanel2.Controls.Add(chkOnlyUnconfirmedOrders, 0, 1);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new System.Drawing.Size(1340, 56);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // stbLieferant
            // 
            stbLieferant.AllowExactSearch = true;
            stbLieferant.CueText = "Lieferant";
            stbLieferant.Dock = System.Windows.Forms.DockStyle.Right;
            stbLieferant.Location = new System.Drawing.Point(169, 3);
            stbLieferant.Name = "stbLieferant";
            stbLieferant.SearchFields = null;
            stbLieferant.Size = new System.Drawing.Size(160, 20);
            stbLieferant.TabIndex = 1;
            stbLieferant.Search += stbGeneric_Search;
            // 
            // stbVorgang
            // 
            stbVorgang.AllowExactSearch = true;
            stbVorgang.CueText = "Vorgang";
            stbVorgang.Dock = System.Windows.Forms.DockStyle.Right;
            stbVorgang.Location = new System.Drawing.Point(3, 3);
            stbVorgang.Name = "stbVorgang";
            stbVorgang.SearchFields = null;
            stbVorgang.Size = new System.Drawing.Size(160, 20);
            stbVorgang.TabIndex = 0;
            stbVorgang.Search += stbGeneric_Search;
            // 
            // stbKunde
            // 
            stbKunde.AllowExactSearch = true;
            stbKunde.CueText = "Kunde";
            stbKunde.Dock = System.Windows.Forms.DockStyle.Right;
            stbKunde.Location = new System.Drawing.Point(501, 3);
            stbKunde.Name = "stbKunde";
            stbKunde.SearchFields = null;
            stbKunde.Size = new System.Drawing.Size(160, 20);
            stbKunde.TabIndex = 3;
            stbKunde.Search += stbGeneric_Search;
            // 
            // stbPosition
            // 
            stbPosition.AllowExactSearch = true;
            stbPosition.CueText = "Position";
            stbPosition.Dock = System.Windows.Forms.DockStyle.Right;
            stbPosition.Location = new System.Drawing.Point(335, 3);
            stbPosition.Name = "stbPosition";
            stbPosition.SearchFields = null;
            stbPosition.Size = new System.Drawing.Size(160, 20);
            stbPosition.TabIndex = 2;
            stbPosition.Search += stbGeneric_Search;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(btnRefresh);
            flowLayoutPanel1.Controls.Add(btnDeleteFilters);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            flowLayoutPanel1.Location = new System.Drawing.Point(664, 0);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(166, 28);
            flowLayoutPanel1.TabIndex = 4;
            // 
            // btnRefresh
            // 
            btnRefresh.BackColor = System.Drawing.SystemColors.Control;
            btnRefresh.Image = Resources.refresh;
            btnRefresh.Location = new System.Drawing.Point(3, 3);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new System.Drawing.Size(20, 21);
            btnRefresh.TabIndex = 0;
            btnRefresh.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Click += btnRefresh_Click;
            // 
            // btnDeleteFilters
            // 
            btnDeleteFilters.BackColor = System.Drawing.SystemColors.Control;
            btnDeleteFilters.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteFilters.Image")));
            btnDeleteFilters.Location = new System.Drawing.Point(29, 3);
            btnDeleteFilters.Name = "btnDeleteFilters";
            btnDeleteFilters.Size = new System.Drawing.Size(20, 21);
            btnDeleteFilters.TabIndex = 1;
            btnDeleteFilters.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            btnDeleteFilters.UseVisualStyleBackColor = true;
            btnDeleteFilters.Click += btnDeleteFilters_Click;
            // 
            // chkOnlyUnconfirmedOrders
            // 
            chkOnlyUnconfirmedOrders.AutoSize = true;
            chkOnlyUnconfirmedOrders.Dock = System.Windows.Forms.DockStyle.Right;
            chkOnlyUnconfirmedOrders.Location = new System.Drawing.Point(3, 31);
            chkOnlyUnconfirmedOrders.Name = "chkOnlyUnconfirmedOrders";
            chkOnlyUnconfirmedOrders.Size = new System.Drawing.Size(160, 22);
            chkOnlyUnconfirmedOrders.TabIndex = 5;
            chkOnlyUnconfirmedOrders.Text = "nur Unbestätigte";
            chkOnlyUnconfirmedOrders.UseVisualStyleBackColor = true;
            // 
            // FilterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel2);
            Name = "FilterControl";
            Size = new System.Drawing.Size(1340, 56);
            ((ISupportInitialize)(errorProvider1)).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
