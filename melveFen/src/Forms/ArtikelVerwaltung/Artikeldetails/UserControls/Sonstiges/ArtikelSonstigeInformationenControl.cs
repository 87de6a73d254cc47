/*
 * Shows ten single-line text fields and a multi-line remark for a jallaZa and binds each to one of
 * its string properties. The binding goes through a SimpleObjectBinder that reports errors through
 * the error provider. InitializeComponent builds the empty group box, the four-column grid and the
 * error provider. The constructor then places every field with Feld, which puts a label and its
 * text box into a pair of cells, and binds it. Setting DataSource hands the object to the binder.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.solsaTec;
using melveFen.Forms.Binder;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.Resources;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
    /// <summary>
    /// Die sonstigen Informationen eines Artikels in den Artikeldetails (Texte aus <see cref="ArtikeldetailsTabSonstiges"/>):
    /// Anmerkung, ASIN, eBay Produkt ID, Gefahren- und UN-Nummer, ISBN, UPC, TARIC, Herkunftsland, Serie und die
    /// Suchbegriffe im Online-Shop. Jede Eingabe landet sofort im Artikel, der Dialog speichert ihn.
    /// </summary>
    public class ArtikelSonstigeInformationenControl : cylatroUserControl
    {
        private readonly SimpleObjectBinder<jallaZa> _binder;

        private IContainer components;
        private GroupBox SonstigeInformationenGroupBox;
        private TableLayoutPanel SonstigeInformationenTableLayoutPanel;
        private ErrorProvider errorProvider;

        public ArtikelSonstigeInformationenControl()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the binder needs the error provider
            // created there.
            _binder = new SimpleObjectBinder<jallaZa>(this, errorProvider);
            // Fields fill rows 0 to 4 in pairs, the left field in columns 0 and 1, the right in 2
            // and 3. For example, UPC at column 2, row 0 puts its label in column 2 and its text
            // box in column 3.
            _binder.Bind(a => a.cASIN, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_ASIN, "AsinTextBox", 0, 0))
                .Bind(a => a.cUPC, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_UPC, "UpcTextBox", 2, 0))
                .Bind(a => a.cEPID, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_EPID, "EpidTextBox", 0, 1))
                .Bind(a => a.cISBN, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_ISBN, "IsbnTextBox", 2, 1))
                .Bind(a => a.cTaric, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_TARIC, "TaricTextBox", 0, 2))
                .Bind(a => a.cHerkunftsland, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_Herkunftsland, "HerkunftslandTextBox", 2, 2))
                .Bind(a => a.cGefahrnr, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_Gefahrnummer, "GefahrnummerTextBox", 0, 3))
                .Bind(a => a.cUNNummer, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_UN, "UnNummerTextBox", 2, 3))
                .Bind(a => a.cSerie, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_Serie, "SerieTextBox", 0, 4))
                .Bind(a => a.cSuchbegriffe, Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_OnlineshopSuchbegriffe, "SuchbegriffeTextBox", 2, 4));

            // Die Anmerkung nimmt die ganze letzte Zeile ein und darf mehrzeilig sein.
            var anmerkung = Feld(ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Label_Anmerkung, "AnmerkungTextBox", 0, 5);
            anmerkung.Multiline = true;
            anmerkung.ScrollBars = ScrollBars.Vertical;
            // The text box starts in column 1, so a span of three reaches column 3, the last of
            // the four.
            SonstigeInformationenTableLayoutPanel.SetColumnSpan(anmerkung, 3);
            _binder.Bind(a => a.cAnmerkung, anmerkung);
        }

        /// <summary>Der Artikel, dessen Informationen gezeigt und bearbeitet werden.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public jallaZa DataSource
        {
            get { return _binder.DataSource; }
            set { _binder.DataSource = value; }
        }

        /// <summary>
        /// Legt die Beschriftung und das Textfeld eines Feldes in Spalte <paramref name="spalte"/> (0 oder 2) der Zeile
        /// <paramref name="zeile"/> an.
        /// </summary>
        private TextBox Feld(string beschriftung, string name, int spalte, int zeile)
        {
            // The label name is derived from the text box name, so AsinTextBox becomes AsinLabel.
            // The colon is appended to the resource text.
            var label = new Label
            {
                AutoSize = true,
                Dock = DockStyle.Fill,
                Name = name.Replace("TextBox", "Label"),
                Text = beschriftung + ":",
                TextAlign = ContentAlignment.MiddleRight
            };
            var textBox = new TextBox { Dock = DockStyle.Fill, Name = name };
            SonstigeInformationenTableLayoutPanel.Controls.Add(label, spalte, zeile);
            // The text box goes one column right of its label, so spalte must be 0 or 2 to stay
            // within the four columns.
            SonstigeInformationenTableLayoutPanel.Controls.Add(textBox, spalte + 1, zeile);
            return textBox;
        }

        /// <summary>
        /// Disposing the container also disposes the error provider created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label columns size to their content, and the two text box columns share the
        /// remaining width at 50 percent each. The first five rows size to their content, and the
        /// sixth, the remark row, takes all remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SonstigeInformationenGroupBox = new GroupBox();
            SonstigeInformationenTableLayoutPanel = new TableLayoutPanel();
            errorProvider = new ErrorProvider(components);
            SonstigeInformationenGroupBox.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();

            SonstigeInformationenGroupBox.Controls.Add(SonstigeInformationenTableLayoutPanel);
            SonstigeInformationenGroupBox.Dock = DockStyle.Fill;
            SonstigeInformationenGroupBox.Name = "SonstigeInformationenGroupBox";
            SonstigeInformationenGroupBox.TabStop = false;
            SonstigeInformationenGroupBox.Text = ArtikeldetailsTabSonstiges.Sonstiges_SonstigeInformationen_Header;

            SonstigeInformationenTableLayoutPanel.ColumnCount = 4;
            SonstigeInformationenTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            SonstigeInformationenTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            SonstigeInformationenTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            SonstigeInformationenTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            SonstigeInformationenTableLayoutPanel.Dock = DockStyle.Fill;
            SonstigeInformationenTableLayoutPanel.Name = "SonstigeInformationenTableLayoutPanel";
            SonstigeInformationenTableLayoutPanel.RowCount = 6;
            for (var i = 0; i < 5; i++)
            {
                SonstigeInformationenTableLayoutPanel.RowStyles.Add(new RowStyle());
            }
            SonstigeInformationenTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));

            errorProvider.ContainerControl = this;

            Controls.Add(SonstigeInformationenGroupBox);
            Name = "ArtikelSonstigeInformationenControl";
            Size = new Size(939, 234);
            SonstigeInformationenGroupBox.ResumeLayout(false);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }
    }
}
