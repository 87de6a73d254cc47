/*
 * Shows each bill of materials that holds one article. OnLoad runs Laden, which reads the matching
 * rows once into _oStuecklisten. ZeigeStuecklisten then rebuilds the list from that table on every
 * filter change, without querying again. Each item's Tag holds the bill's own article key, which
 * OeffneStueckliste passes to the article details before it reads the rows anew.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using privaNix;
using prireTec;

namespace melveFen.Forms.ArtikelVerwaltung
{
    /// <summary>
    /// Lists the bills of materials that hold an article (tStueckliste.kArtikel) with their number and name, the
    /// article's quantity in each and its unit, and the bill's total stock; a filter narrows the list by number or name,
    /// and a bill is opened in the article details from the list's menu or by a double click.
    /// </summary>
    public class ArtikelInStuecklisten : talteNor.cylatroForm.cylatroForm
    {
        private readonly int _kArtikel;
        private DataTable _oStuecklisten;
        private cylatroDialogHeader dialogHeader;
        private TextBox tbFilter;
        private ListView lvStuecklisten;
        private cylatroDialogFooter dialogFooter;

        public ArtikelInStuecklisten(int kArtikel)
        {
            _kArtikel = kArtikel;
            InitializeComponent();
            // The single OK button is both AcceptButton and CancelButton, so Enter and Escape both
            // close the dialog with DialogResult.OK.
            var ok = dialogFooter.getButton(cylatroFooterType.OK);
            ok.DialogResult = DialogResult.OK;
            AcceptButton = ok;
            CancelButton = ok;
            tbFilter.TextChanged += (sender, e) => ZeigeStuecklisten();
            lvStuecklisten.DoubleClick += (sender, e) => OeffneStueckliste();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Laden();
        }

        /// <summary>Reads the bills that hold the article.</summary>
        private void Laden()
        {
            // Stueckliste is the bill's own article and Komponente is the article shown: name and
            // stock come from the bill, and the unit from the component's sales unit. The left
            // joins keep rows that lack these, and ISNULL turns them into an empty text or 0.
            _oStuecklisten = DB.getDataRows(
                "SELECT Stueckliste.kArtikel, Stueckliste.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName, tStueckliste.fAnzahl, " +
                "ISNULL(tEinheitSprache.cName, '') AS cEinheit, ISNULL(tLagerbestand.fLagerbestand, 0) AS fLagerbestand " +
                "FROM dbo.tStueckliste " +
                "JOIN dbo.tArtikel AS Stueckliste ON Stueckliste.kStueckliste = tStueckliste.kStueckliste " +
                "JOIN dbo.tArtikel AS Komponente ON Komponente.kArtikel = tStueckliste.kArtikel " +
                "LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = Stueckliste.kArtikel AND tArtikelBeschreibung.kPlattform = 1 " +
                "AND tArtikelBeschreibung.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                "LEFT JOIN dbo.tEinheitSprache ON tEinheitSprache.kEinheit = Komponente.kVerkaufsEinheit " +
                "AND tEinheitSprache.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                "LEFT JOIN dbo.tLagerbestand ON tLagerbestand.kArtikel = Stueckliste.kArtikel " +
                "WHERE tStueckliste.kArtikel = @kArtikel ORDER BY Stueckliste.cArtNr",
                new pelriTix("@kArtikel", _kArtikel));
            ZeigeStuecklisten();
        }

        /// <summary>Shows the bills whose number or name holds the filter's text.</summary>
        private void ZeigeStuecklisten()
        {
            if (_oStuecklisten == null)
                return;
            string cFilter = tbFilter.Text.Trim();
            lvStuecklisten.BeginUpdate();
            lvStuecklisten.Items.Clear();
            // An empty filter keeps every row; otherwise the number or the name must contain the
            // trimmed text, ignoring case, so "set" matches "SET-100". A null value counts as
            // empty text.
            foreach (DataRow oStueckliste in _oStuecklisten.Rows.Cast<DataRow>().Where(oZeile => cFilter.Length == 0
                         || (oZeile["cArtNr"] as string ?? "").IndexOf(cFilter, StringComparison.CurrentCultureIgnoreCase) >= 0
                         || (oZeile["cName"] as string ?? "").IndexOf(cFilter, StringComparison.CurrentCultureIgnoreCase) >= 0))
            {
                lvStuecklisten.Items.Add(new ListViewItem(new[]
                {
                    oStueckliste["cArtNr"] as string, oStueckliste["cName"] as string, Zahl(oStueckliste["fAnzahl"]),
                    oStueckliste["cEinheit"] as string, Zahl(oStueckliste["fLagerbestand"])
                })
                {
                    // Stored as a boxed int because OeffneStueckliste unboxes it with a plain
                    // (int) cast.
                    Tag = Convert.ToInt32(oStueckliste["kArtikel"], CultureInfo.InvariantCulture)
                });
            }
            lvStuecklisten.EndUpdate();
        }

        /// <summary>Opens the marked bill in the article details.</summary>
        private void OeffneStueckliste()
        {
            if (lvStuecklisten.SelectedItems.Count == 0)
                return;
            ControllerClasses.ArtikelDetails.ArtikelDetailsController.Run((int)lvStuecklisten.SelectedItems[0].Tag, 0);
            // Reading anew shows the database state after the details return, and the current
            // filter is applied again.
            Laden();
        }

        /// <summary>
        /// Formats a quantity with at most four decimals and no trailing zeros in the current
        /// culture: 2.5000 becomes "2.5" ("2,5" in a German culture), and 1.23456 becomes "1.2346".
        /// Null and DBNull give an empty cell.
        /// </summary>
        private static string Zahl(object oWert)
        {
            return oWert == null || oWert is DBNull ? string.Empty : Convert.ToDecimal(oWert, CultureInfo.CurrentCulture).ToString("0.####", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Docked controls are laid out from the last one added, so the footer takes the bottom,
        /// the header and filter panel stack at the top, and the list, added first, fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = ArtikelInStuecklistenResource.Header_Titel,
                Description = ArtikelInStuecklistenResource.Header_Beschreibung
            };
            var lblFilter = new Label { AutoSize = true, Location = new System.Drawing.Point(10, 9), Text = ArtikelInStuecklistenResource.Tabelle_Filter_Artikel };
            tbFilter = new TextBox { Location = new System.Drawing.Point(120, 6), Width = 300, Name = nameof(tbFilter) };
            var pnlFilter = new Panel { Dock = DockStyle.Top, Height = 32 };
            pnlFilter.Controls.Add(lblFilter);
            pnlFilter.Controls.Add(tbFilter);
            var mnuStueckliste = new ContextMenuStrip();
            mnuStueckliste.Items.Add(ArtikelInStuecklistenResource.Tabelle_Kontextmenue_Oeffnen, null, (sender, e) => OeffneStueckliste());
            lvStuecklisten = new ListView
            {
                Dock = DockStyle.Fill,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false,
                View = View.Details,
                ContextMenuStrip = mnuStueckliste,
                Name = nameof(lvStuecklisten)
            };
            foreach (string cSpalte in new[]
            {
                ArtikelInStuecklistenResource.Tabelle_StuecklistenArtikelnummer, ArtikelInStuecklistenResource.Tabelle_Stuecklistenname,
                ArtikelInStuecklistenResource.Tabelle_AnzahlInStueckliste, ArtikelInStuecklistenResource.Tabelle_Einheit,
                ArtikelInStuecklistenResource.Tabelle_Gesamtbestand
            })
            {
                lvStuecklisten.Columns.Add(cSpalte, 130);
            }
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "OK"));
            Controls.Add(lvStuecklisten);
            Controls.Add(pnlFilter);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(760, 420);
            Name = nameof(ArtikelInStuecklisten);
            StartPosition = FormStartPosition.CenterParent;
            Text = ArtikelInStuecklistenResource.Titel;
        }
    }
}
