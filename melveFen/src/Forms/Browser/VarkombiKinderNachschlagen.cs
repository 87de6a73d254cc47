/*
 * Loads the children when the form loads, then shows one row per child, with the child's key kept
 * on the row. When the form closes with OK, the selected rows are turned into the Auswahl list.
 * The constructor sets the footer buttons' DialogResult so that OK, Cancel, Enter, Escape and a
 * double-click close the modal dialog with the matching result. OnFormClosing reads that result.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Browser
{
    /// <summary>
    /// Lists the variation children of an article (tArtikel.kVaterArtikel) with their numbers, weight, stock and prices;
    /// the user chooses one or more of them. Without children the user is told so and the dialog does not open.
    /// </summary>
    public class VarkombiKinderNachschlagen : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The father's key. OnLoad matches children against tArtikel.kVaterArtikel with it.
        /// </summary>
        private readonly int _kVaterArtikel;
        private ListView lvKinder;
        private cylatroDialogHeader dialogHeader;
        private cylatroDialogFooter dialogFooter;

        public VarkombiKinderNachschlagen(int kArtikel)
        {
            _kVaterArtikel = kArtikel;
            InitializeComponent();
            var ok = dialogFooter.getButton(cylatroFooterType.OK);
            ok.DialogResult = DialogResult.OK;
            var cancel = dialogFooter.getButton(cylatroFooterType.Cancel);
            cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = ok;
            CancelButton = cancel;
            // A double-click acts as OK, so it closes the dialog and hands back the selected row.
            lvKinder.DoubleClick += (sender, e) => ok.PerformClick();
        }

        /// <summary>
        /// The chosen children, filled when the dialog is closed with OK.
        /// </summary>
        public List<jallaZa> Auswahl { get; } = new List<jallaZa>();

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // The name comes from the first language flagged nStandard = 1, on platform 1. The
            // left joins keep children that have no description or stock row, and ISNULL turns
            // those gaps into '' and 0.
            DataTable oKinder = DB.getDataRows(
                "SELECT tArtikel.kArtikel, tArtikel.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName, tArtikel.cBarcode, tArtikel.cHAN, " +
                "tArtikel.cISBN, tArtikel.cUPC, tArtikel.fGewicht, ISNULL(tLagerbestand.fLagerbestand, 0) AS fLagerbestand, " +
                "ISNULL(tLagerbestand.fInAuftraegen, 0) AS fInAuftraegen, ISNULL(tLagerbestand.fVerfuegbar, 0) AS fVerfuegbar, tArtikel.fVKBrutto, tArtikel.fVKNetto " +
                "FROM dbo.tArtikel " +
                "LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kPlattform = 1 " +
                "AND tArtikelBeschreibung.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                "LEFT JOIN dbo.tLagerbestand ON tLagerbestand.kArtikel = tArtikel.kArtikel " +
                "WHERE tArtikel.kVaterArtikel = @kVaterArtikel ORDER BY tArtikel.cArtNr",
                new pelriTix("@kVaterArtikel", _kVaterArtikel));
            if (oKinder.Rows.Count == 0)
            {
                cylatroMessageBox.Show(BrowserResources.VarkombiKinderNachschlagen_BeimOeffnen_KeineArtikelGefunden_MessageBox, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult while loading closes the dialog at once, so ShowDialog
                // returns Cancel with Auswahl empty.
                DialogResult = DialogResult.Cancel;
                return;
            }

            foreach (DataRow oKind in oKinder.Rows)
            {
                var oZeile = new ListViewItem(new[]
                {
                    oKind["cArtNr"] as string, oKind["cName"] as string, oKind["cBarcode"] as string, oKind["cHAN"] as string,
                    oKind["cISBN"] as string, oKind["cUPC"] as string, Zahl(oKind["fGewicht"]), Zahl(oKind["fLagerbestand"]),
                    Zahl(oKind["fInAuftraegen"]), Zahl(oKind["fVerfuegbar"]), Zahl(oKind["fVKBrutto"]), Zahl(oKind["fVKNetto"])
                })
                {
                    // OnFormClosing reads this key back to build the chosen children.
                    Tag = (int)oKind["kArtikel"]
                };
                lvKinder.Items.Add(oZeile);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only an OK close fills Auswahl. Cancel or the window's close box leaves it empty.
            if (DialogResult == DialogResult.OK)
            {
                Auswahl.AddRange(lvKinder.SelectedItems.Cast<ListViewItem>().Select(oZeile => new jallaZa((int)oZeile.Tag)));
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Null or DBNull gives an empty cell. Other values are shown as decimals with at most two
        /// places and no trailing zeros, in the current culture: 3.000 becomes "3" and 1.234
        /// becomes "1.23".
        /// </summary>
        private static string Zahl(object oWert)
        {
            return oWert == null || oWert is System.DBNull ? string.Empty : System.Convert.ToDecimal(oWert, CultureInfo.CurrentCulture).ToString("0.##", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The list is added before the header and footer, so it is docked last and fills only the
        /// space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_DialogHeader_Titel_OhneLieferant,
                Description = BrowserResources.VarkombiKinderNachschlagen_DialogHeader_Beschreibung
            };
            lvKinder = new ListView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false, View = View.Details, Name = nameof(lvKinder) };
            foreach (string cSpalte in new[]
            {
                BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_Artikelnummer, BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_Name,
                BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_EAN, BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_HAN,
                BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_ISBN, BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_UPC,
                BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_Gewicht, BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_Lagerbestand,
                BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_Reserviert, BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_Verfuegbar,
                BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_VKBrutto, BrowserResources.VarkombiKinderNachschlagen_Spaltenueberschrift_VKNetto
            })
            {
                lvKinder.Columns.Add(cSpalte, 90);
            }
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "OK"));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, "Abbrechen"));
            Controls.Add(lvKinder);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(900, 450);
            Name = nameof(VarkombiKinderNachschlagen);
            StartPosition = FormStartPosition.CenterParent;
            Text = BrowserResources.VarkombiKinderNachschlagen_Fenster_Titel;
        }
    }
}
