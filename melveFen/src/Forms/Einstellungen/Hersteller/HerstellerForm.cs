/*
 * Edits manufacturers in a dialog: a list of entries on the left and, for the selected one, its
 * name, sort number, homepage, per-language description and meta texts, plus a read-only picture.
 * Whenever the selection or the language changes, the edit boxes are written back into the
 * in-memory entry (UebernehmeHersteller, UebernehmeTexte) and the new values are shown
 * (ZeigeHersteller, ZeigeTexte). oAktuell and kSpracheAktuell say which entry and which language
 * the boxes currently belong to, so they must only change after that write-back. Per-language
 * texts are loaded only when an entry is first shown, and nothing reaches the database until
 * Speichern runs from the OK button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.HTMLEdit;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Einstellungen.Hersteller
{
    /// <summary>
    /// Pflegt die Hersteller (tHersteller): Name, Sortierung und Homepage, je Sprache Beschreibung und Metadaten
    /// (tHerstellerSprache), und zeigt das Bild des Herstellers. Neue, geänderte und gelöschte Hersteller werden erst mit
    /// Speichern geschrieben. Geschrieben nach seinen Texten (<see cref="HerstellerEinstellungenResources"/>).
    /// </summary>
    public class HerstellerForm : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>Ein Hersteller mit seinen Texten je Sprache (kSprache: Beschreibung, Metatitel, Metakeywords, Metabeschreibung).</summary>
        private sealed class HerstellerEintrag
        {
            public cylatroHersteller Hersteller;
            /// <summary>
            /// Null until ZeigeHersteller first loads it; Speichern skips entries whose Texte is
            /// still null, so their stored language rows stay untouched.
            /// </summary>
            public Dictionary<int, string[]> Texte;

            /// <summary>
            /// The ListBox shows this text, which is why UebernehmeHersteller re-inserts the item
            /// after a rename.
            /// </summary>
            public override string ToString() => Hersteller.cName;
        }

        /// <summary>
        /// Holds only entries whose kHersteller was above 0 when deleted; entries never saved are
        /// just dropped from the list.
        /// </summary>
        private readonly List<HerstellerEintrag> lGeloescht = new List<HerstellerEintrag>();
        /// <summary>
        /// The entry whose values the edit boxes show, or null when none is selected; it must be
        /// written back before it is replaced.
        /// </summary>
        private HerstellerEintrag oAktuell;
        /// <summary>
        /// 0 means no language is selected, and UebernehmeTexte then stores nothing.
        /// </summary>
        private int kSpracheAktuell;
        /// <summary>
        /// Set while an item is replaced in the list, so that a selection event raised by the
        /// replacement does not reload the entry.
        /// </summary>
        private bool bNameAktualisieren;

        private cylatroDialogHeader dialogHeader;
        private ListBox lbHersteller;
        private Button btnHerstellerAnlegen;
        private Button btnHerstellerLoeschen;
        private GroupBox gbHerstellerprofil;
        private TextBox txtName;
        private TextBox txtSortierung;
        private ComboBox cbSprache;
        private TextBox txtHomepage;
        private TextBox txtBeschreibung;
        private Button btnHTMLEditor;
        private TextBox txtMetatitel;
        private TextBox txtMetakeywords;
        private TextBox txtMetabeschreibung;
        private PictureBox pbBild;
        private ToolTip ttSortierung;
        private cylatroDialogFooter dialogFooter;

        public HerstellerForm()
        {
            InitializeComponent();
            lbHersteller.SelectedIndexChanged += (sender, e) =>
            {
                if (!bNameAktualisieren)
                    ZeigeHersteller(lbHersteller.SelectedItem as HerstellerEintrag);
            };
            cbSprache.SelectedIndexChanged += (sender, e) =>
            {
                // Order matters: the boxes are stored under the old language first, then the key
                // switches; swapping the steps would file the old texts under the new language.
                UebernehmeTexte();
                kSpracheAktuell = (cbSprache.SelectedItem as cylatroSpracheused)?.kSprache ?? 0;
                ZeigeTexte();
            };
            btnHerstellerAnlegen.Click += (sender, e) => HerstellerAnlegen();
            btnHerstellerLoeschen.Click += (sender, e) => HerstellerLoeschen();
            // The editor's result only lands in the text box; it reaches Texte at the next
            // UebernehmeTexte.
            btnHTMLEditor.Click += (sender, e) => txtBeschreibung.Text = HtmlEditorSelector.ShowHtmlEditor(txtBeschreibung.Text);
            dialogFooter.ClickedOK += (sender, e) =>
            {
                // If Speichern returns false the dialog stays open with the sort-number tooltip
                // showing.
                if (Speichern())
                    DialogResult = DialogResult.OK;
            };
            dialogFooter.ClickedCancel += (sender, e) => DialogResult = DialogResult.Cancel;
        }

        /// <summary>Lädt die Sprachen der Wawi und alle Hersteller, nach Name sortiert.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var lSprachen = new cylatroSpracheusedList();
            // The standard language sorts first, so index 0 selected below is the standard
            // language.
            lSprachen.fillListFromDB("SELECT * FROM tSpracheUsed ORDER BY nStandard DESC, kSprache");
            cbSprache.Items.AddRange(lSprachen.Cast<object>().ToArray());
            foreach (cylatroHersteller oHersteller in cylatroHerstellerList.FindAll())
                lbHersteller.Items.Add(new HerstellerEintrag { Hersteller = oHersteller });
            // The language is chosen before a manufacturer, so kSpracheAktuell is already set when
            // ZeigeHersteller first calls ZeigeTexte.
            if (cbSprache.Items.Count > 0)
                cbSprache.SelectedIndex = 0;
            if (lbHersteller.Items.Count > 0)
                lbHersteller.SelectedIndex = 0;
            else
                ZeigeHersteller(null);
        }

        private void HerstellerAnlegen()
        {
            var oEintrag = new HerstellerEintrag { Hersteller = new cylatroHersteller { cName = HerstellerEinstellungenResources.NeuerHerstellerName } };
            // Items.Add returns the new index; selecting it raises the handler, which writes back
            // the previous entry and shows the new one.
            lbHersteller.SelectedIndex = lbHersteller.Items.Add(oEintrag);
            txtName.Focus();
        }

        private void HerstellerLoeschen()
        {
            if (oAktuell == null)
                return;
            HerstellerEintrag oEintrag = oAktuell;
            // Cleared before removal so the selection change that follows does not write the boxes
            // into the removed entry or look up its now missing list index.
            oAktuell = null;
            if (oEintrag.Hersteller.kHersteller > 0)
                lGeloescht.Add(oEintrag);
            int nIndex = lbHersteller.SelectedIndex;
            lbHersteller.Items.Remove(oEintrag);
            if (lbHersteller.Items.Count > 0)
                lbHersteller.SelectedIndex = Math.Min(nIndex, lbHersteller.Items.Count - 1);
            else
                ZeigeHersteller(null);
        }

        private void ZeigeHersteller(HerstellerEintrag oEintrag)
        {
            // Reselecting the same entry keeps the edited boxes; null always passes so the form
            // can be cleared and disabled.
            if (oEintrag == oAktuell && oEintrag != null)
                return;
            UebernehmeHersteller();
            oAktuell = oEintrag;
            gbHerstellerprofil.Enabled = oEintrag != null;
            btnHerstellerLoeschen.Enabled = oEintrag != null;
            txtName.Text = oEintrag?.Hersteller.cName ?? "";
            txtSortierung.Text = oEintrag?.Hersteller.get("nSortNr", true) ?? "";
            txtHomepage.Text = oEintrag?.Hersteller.get("cHomepage", true) ?? "";
            // Loaded before ZeigeTexte reads it, so a non-null oAktuell always has Texte at that
            // point.
            if (oEintrag != null && oEintrag.Texte == null)
                oEintrag.Texte = LadeTexte(oEintrag.Hersteller.kHersteller);
            ZeigeTexte();
            // The previous image is disposed before it is replaced.
            pbBild.Image?.Dispose();
            // Only entries with a key above 0 can have a stored picture.
            pbBild.Image = oEintrag != null && oEintrag.Hersteller.kHersteller > 0 ? LadeBild(oEintrag.Hersteller.kHersteller) : null;
        }

        private void ZeigeTexte()
        {
            string[] aTexte = null;
            // With no entry or no texts for this language, aTexte stays null and all four boxes
            // are cleared.
            oAktuell?.Texte.TryGetValue(kSpracheAktuell, out aTexte);
            txtBeschreibung.Text = aTexte?[0] ?? "";
            txtMetatitel.Text = aTexte?[1] ?? "";
            txtMetakeywords.Text = aTexte?[2] ?? "";
            txtMetabeschreibung.Text = aTexte?[3] ?? "";
        }

        /// <summary>Schreibt die Felder in den gezeigten Hersteller zurück (noch nicht in die Datenbank).</summary>
        private void UebernehmeHersteller()
        {
            if (oAktuell == null)
                return;
            if (oAktuell.Hersteller.cName != txtName.Text)
            {
                oAktuell.Hersteller.cName = txtName.Text;
                // Neu einsetzen, damit die Liste den neuen Namen zeigt; die Auswahl wechselt dabei nicht.
                bNameAktualisieren = true;
                // Assigning the same object to its own index makes the ListBox read ToString
                // again.
                lbHersteller.Items[lbHersteller.Items.IndexOf(oAktuell)] = oAktuell;
                bNameAktualisieren = false;
            }
            oAktuell.Hersteller.set("cHomepage", txtHomepage.Text);
            // Text that is not a short, such as "abc", "" or "40000", leaves the previous nSortNr
            // in place.
            if (short.TryParse(txtSortierung.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out short nSortNr))
                oAktuell.Hersteller.set("nSortNr", nSortNr);
            UebernehmeTexte();
        }

        private void UebernehmeTexte()
        {
            if (oAktuell == null || kSpracheAktuell == 0)
                return;
            // A fresh array is stored even when all four boxes are empty; Speichern skips such
            // arrays.
            oAktuell.Texte[kSpracheAktuell] = new[] { txtBeschreibung.Text, txtMetatitel.Text, txtMetakeywords.Text, txtMetabeschreibung.Text };
        }

        private static Dictionary<int, string[]> LadeTexte(int kHersteller)
        {
            var dTexte = new Dictionary<int, string[]>();
            // A key of 0 or below has no stored rows, so the entry starts with an empty dictionary
            // that UebernehmeTexte can fill.
            if (kHersteller <= 0)
                return dTexte;
            DataTable oTexte = DB.getDataRows("SELECT kSprache, cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription FROM dbo.tHerstellerSprache WHERE kHersteller = @kHersteller",
                new pelriTix("@kHersteller", kHersteller));
            foreach (DataRow oRow in oTexte.Rows)
            {
                // DBNull columns become "", so the arrays never hold null, which the Length check
                // in Speichern relies on.
                dTexte[Convert.ToInt32(oRow["kSprache"], CultureInfo.InvariantCulture)] = new[] { "cBeschreibung", "cMetaTitle", "cMetaKeywords", "cMetaDescription" }
                    .Select(c => oRow[c] is DBNull ? "" : Convert.ToString(oRow[c], CultureInfo.CurrentCulture)).ToArray();
            }
            return dTexte;
        }

        /// <summary>Das Bild des Herstellers in der Wawi (Plattform 1), wie es die Bildermigration in tHerstellerBildPlattform ablegt.</summary>
        private static Image LadeBild(int kHersteller)
        {
            DataTable oBild = DB.getDataRows(@"SELECT TOP (1) tBild.bBild FROM dbo.tHerstellerBildPlattform
JOIN dbo.tBild ON tBild.kBild = tHerstellerBildPlattform.kBild
WHERE tHerstellerBildPlattform.kHersteller = @kHersteller AND tHerstellerBildPlattform.kPlattform = 1", new pelriTix("@kHersteller", kHersteller));
            // Null when no row exists, the column is not a byte array, or the array is empty.
            if (oBild.Rows.Count == 0 || !(oBild.Rows[0]["bBild"] is byte[] aBytes) || aBytes.Length == 0)
                return null;
            using (var oStream = new MemoryStream(aBytes))
                return Image.FromStream(oStream);
        }

        /// <summary>
        /// Schreibt gelöschte, neue und geänderte Hersteller mit ihren Texten; falsch, wenn eine Sortierung keine Zahl im
        /// Bereich von smallint ist (dann bleibt alles ungespeichert).
        /// </summary>
        private bool Speichern()
        {
            // Only the shown entry needs checking, because other entries only ever received a
            // parsed value; empty text passes. "70000" fails because it exceeds 32767.
            if (oAktuell != null && !short.TryParse(txtSortierung.Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out _) && txtSortierung.Text.Length > 0)
            {
                ttSortierung.ToolTipTitle = HerstellerEinstellungenResources.SortierenTextBox_Tooltip_Title;
                ttSortierung.Show(HerstellerEinstellungenResources.SortierenTextBox_Tooltip_Text, txtSortierung, 0, txtSortierung.Height, 5000);
                return false;
            }
            // Pending box values go into oAktuell before anything is written.
            UebernehmeHersteller();
            foreach (HerstellerEintrag oEintrag in lGeloescht)
            {
                var aSchluessel = new pelriTix("@kHersteller", oEintrag.Hersteller.kHersteller);
                // The language rows of a deleted manufacturer are removed before the manufacturer
                // itself.
                DB.executeCommandSQL("DELETE FROM dbo.tHerstellerSprache WHERE kHersteller = @kHersteller", aSchluessel);
                oEintrag.Hersteller.deleteInDB();
            }
            foreach (HerstellerEintrag oEintrag in lbHersteller.Items.Cast<HerstellerEintrag>())
            {
                if (oEintrag.Hersteller.HasChanged)
                    oEintrag.Hersteller.saveInDB();
                // Entries never shown were not loaded, so their language rows are left as they
                // are.
                if (oEintrag.Texte == null)
                    continue;
                // Texts are replaced as a whole: all language rows are deleted, then only arrays
                // with at least one non-empty string are inserted, so a language cleared in all
                // four boxes ends up with no row.
                DB.executeCommandSQL("DELETE FROM dbo.tHerstellerSprache WHERE kHersteller = @kHersteller", new pelriTix("@kHersteller", oEintrag.Hersteller.kHersteller));
                foreach (KeyValuePair<int, string[]> oText in oEintrag.Texte.Where(t => t.Value.Any(c => c.Length > 0)))
                {
                    DB.executeCommandSQL(@"INSERT INTO dbo.tHerstellerSprache (kHersteller, kSprache, cBeschreibung, cMetaTitle, cMetaKeywords, cMetaDescription)
VALUES (@kHersteller, @kSprache, @cBeschreibung, @cMetaTitle, @cMetaKeywords, @cMetaDescription)",
                        new pelriTix("@kHersteller", oEintrag.Hersteller.kHersteller), new pelriTix("@kSprache", oText.Key),
                        new pelriTix("@cBeschreibung", oText.Value[0]), new pelriTix("@cMetaTitle", oText.Value[1]),
                        new pelriTix("@cMetaKeywords", oText.Value[2]), new pelriTix("@cMetaDescription", oText.Value[3]));
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the left-column caption for a table layout row.
        /// </summary>
        private static Label Beschriftung(string cText) => new Label { AutoSize = true, Text = cText, Anchor = AnchorStyles.Left };

        /// <summary>
        /// WinForms docks controls from the last added to the first, so the footer and header are
        /// placed first, then the list on the left, and the profile group, added first, fills what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = HerstellerEinstellungenResources.InitializeLocalizations_Header_Title,
                Description = HerstellerEinstellungenResources.InitializeLocalizations_Header_Description,
                HelpText = HerstellerEinstellungenResources.InitializeLocalizations_Header_HotlinkTitle
            };
            lbHersteller = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, Name = nameof(lbHersteller) };
            btnHerstellerAnlegen = new Button { AutoSize = true, Name = nameof(btnHerstellerAnlegen), Text = HerstellerEinstellungenResources.InitializeLocalizations_ButtonHerstellerAnlegen_Text };
            btnHerstellerLoeschen = new Button { AutoSize = true, Name = nameof(btnHerstellerLoeschen), Text = HerstellerEinstellungenResources.InitializeLocalizations_ButtonHerstellerLoeschen_Text };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            pnlButtons.Controls.Add(btnHerstellerAnlegen);
            pnlButtons.Controls.Add(btnHerstellerLoeschen);
            var pnlListe = new Panel { Dock = DockStyle.Left, Width = 220, Padding = new Padding(6) };
            pnlListe.Controls.Add(lbHersteller);
            pnlListe.Controls.Add(pnlButtons);

            txtName = new TextBox { Width = 300, Name = nameof(txtName) };
            txtSortierung = new TextBox { Width = 80, Name = nameof(txtSortierung) };
            ttSortierung = new ToolTip { ToolTipIcon = ToolTipIcon.Error };
            cbSprache = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, Name = nameof(cbSprache), DisplayMember = nameof(cylatroSpracheused.cNameDeu) };
            txtHomepage = new TextBox { Width = 300, Name = nameof(txtHomepage) };
            txtBeschreibung = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Name = nameof(txtBeschreibung) };
            btnHTMLEditor = new Button { AutoSize = true, Dock = DockStyle.Bottom, Name = nameof(btnHTMLEditor), Text = HerstellerEinstellungenResources.InitializeLocalizations_ButtonHTMLEditor_Text };
            txtMetatitel = new TextBox { Dock = DockStyle.Top, Name = nameof(txtMetatitel) };
            txtMetakeywords = new TextBox { Dock = DockStyle.Top, Name = nameof(txtMetakeywords) };
            txtMetabeschreibung = new TextBox { Multiline = true, Dock = DockStyle.Fill, Name = nameof(txtMetabeschreibung) };

            var tabKontakt = new TabPage(HerstellerEinstellungenResources.InitializeLocalizations_TabKontakt_Ueberschrift);
            var pnlKontakt = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            pnlKontakt.Controls.Add(Beschriftung(HerstellerEinstellungenResources.InitializeLocalizations_LabelHomepage_Text), 0, 0);
            pnlKontakt.Controls.Add(txtHomepage, 1, 0);
            tabKontakt.Controls.Add(pnlKontakt);
            var tabBeschreibung = new TabPage(HerstellerEinstellungenResources.InitializeLocalizations_TabBeschreibung_Ueberschrift);
            tabBeschreibung.Controls.Add(txtBeschreibung);
            tabBeschreibung.Controls.Add(btnHTMLEditor);
            tabBeschreibung.Controls.Add(new Label { Dock = DockStyle.Top, Text = HerstellerEinstellungenResources.InitializeLocalizations_LabelBeschreibung_Text });
            var tabMetadaten = new TabPage(HerstellerEinstellungenResources.InitializeLocalizations_TabMetadaten_Ueberschrift);
            tabMetadaten.Controls.Add(txtMetabeschreibung);
            tabMetadaten.Controls.Add(txtMetakeywords);
            tabMetadaten.Controls.Add(txtMetatitel);
            var tcHersteller = new TabControl { Dock = DockStyle.Fill, Name = "tcHersteller" };
            tcHersteller.TabPages.AddRange(new[] { tabKontakt, tabBeschreibung, tabMetadaten });

            pbBild = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Name = nameof(pbBild) };
            var gbBild = new GroupBox { Text = HerstellerEinstellungenResources.InitializeLocalizations_GroupBoxBild_Text, Dock = DockStyle.Right, Width = 160 };
            gbBild.Controls.Add(pbBild);

            var pnlProfil = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            pnlProfil.Controls.Add(Beschriftung(HerstellerEinstellungenResources.InitializeLocalizations_LabelName_Text), 0, 0);
            pnlProfil.Controls.Add(txtName, 1, 0);
            pnlProfil.Controls.Add(Beschriftung(HerstellerEinstellungenResources.InitializeLocalizations_LabelSortierung_Text), 0, 1);
            pnlProfil.Controls.Add(txtSortierung, 1, 1);
            pnlProfil.Controls.Add(Beschriftung(HerstellerEinstellungenResources.InitializeLocalizations_LabelSprache_Text), 0, 2);
            pnlProfil.Controls.Add(cbSprache, 1, 2);
            gbHerstellerprofil = new GroupBox { Dock = DockStyle.Fill, Name = nameof(gbHerstellerprofil), Text = HerstellerEinstellungenResources.InitializeLocalizations_GrouBoxHerstellerprofil_Ueberschrift };
            gbHerstellerprofil.Controls.Add(tcHersteller);
            gbHerstellerprofil.Controls.Add(gbBild);
            gbHerstellerprofil.Controls.Add(pnlProfil);

            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Speichern, HerstellerEinstellungenResources.HerstellerForm_InitializeLocalizations_Speichern));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Abbrechen, HerstellerEinstellungenResources.HerstellerForm_InitializeLocalizations_Abbrechen));
            Controls.Add(gbHerstellerprofil);
            Controls.Add(pnlListe);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new Size(820, 520);
            Name = nameof(HerstellerForm);
            StartPosition = FormStartPosition.CenterParent;
            Text = HerstellerEinstellungenResources.InitializeLocalizations_Dialog_Ueberschrift;
        }
    }
}
