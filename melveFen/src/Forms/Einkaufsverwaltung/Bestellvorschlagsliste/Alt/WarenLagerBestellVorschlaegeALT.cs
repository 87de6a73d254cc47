/*
 * Lists reorder suggestions and turns them into purchase-list entries or never-suggest marks. A
 * click on Anzeigen stores the filter key as the supplier and calls LadeBestellvorschlaege. That
 * method builds a SQL string from the option checkboxes and combos and loads the result into
 * artikelList, with dateStart and dateEnde as parameters, then rebinds the virtual list view. The
 * period fields dateStart, dateEnde and zeitraum are shared state: the settings dialog and
 * cbxVerkaeufe change the dates, and UpdateZeitraum must follow each change to recompute zeitraum,
 * the period label and the column caption. Ordering and never-suggest both remove rows from
 * artikelList, rebind the view and rewrite the record count.
 */
using talteNor;
using privaNix;
using melveFen.ControllerClasses.ArtikelDetails;
using CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Artikeldetails;
using melveFen.Classes.Rechteverwaltung;
using prireTec;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;
using lanvaFen;
using System;
using System.Collections.Generic;
using CYLATRO.Shared.Extensions;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Einkaufsverwaltung.Bestellvorschlagsliste.Alt
{
    /// <summary>
    /// Back-office screen that lists articles to reorder. It builds one SQL query from the option
    /// checkboxes and sends selected rows to the shared purchase list (Artikeleinkaufsliste). It
    /// can also mark rows as never to be suggested again or open an article's details.
    /// </summary>
    public class WarenLagerBestellVorschlaegeALT : cylatroUserControl
    {
        private TextBox hiddenTextBox; 

        private cylatroComboBoxAmazon amazonComboBox; 

        /// <summary>
        /// Rows from the last load, bound to the list view. Ordering and the never-suggest action
        /// remove rows from this list and then pass it back to setDataObjectList, so the view
        /// follows its contents.
        /// </summary>
        private jallaZaList artikelList; 

        private Form parentForm;

        /// <summary>
        /// Length of the sales period. UpdateZeitraum recomputes it as dateEnde minus dateStart.
        /// The query uses its whole days as the divisor for the per-day average, with 1 as the
        /// floor when the period is shorter than a day.
        /// </summary>
        private TimeSpan zeitraum; 

        /// <summary>
        /// Start of the sales period. It is sent as the first DateTime parameter of the query and
        /// is set by the constructor, the cbxVerkaeufe handler and the settings dialog.
        /// </summary>
        private DateTime dateStart; 

        /// <summary>
        /// End of the sales period, sent as the second DateTime parameter. Each code path that
        /// changes it also calls UpdateZeitraum.
        /// </summary>
        private DateTime dateEnde; 

        /// <summary>
        /// Period label template with {0} for the start date and {1} for the end date. It is
        /// captured from the designer text in the constructor and reused on every UpdateZeitraum
        /// call.
        /// </summary>
        private string zeitraumFormat; 

        /// <summary>
        /// Filter key stored on the last Anzeigen click. When BestelleAusgewaehlte writes an entry,
        /// a positive value here replaces the article's own standard supplier.
        /// </summary>
        private int lieferantId;

        private IContainer components;

        private Panel panelFilter;

        private GroupBox gbxFilter;

        /// <summary>
        /// When checked, this switches the query to sales in the period: txtTage1 and txtTage2 are
        /// parsed and text5 gets the per-day sales expression. It also enables gbxVerkaeufe through
        /// Optionen_CheckedChanged.
        /// </summary>
        private CheckBox cbxVerkaeufe;

        /// <summary>
        /// When checked, this selects the per-day suggestion formula chosen by cbxTage and swaps in
        /// the cbxBerechnung FROM fragments in LadeBestellvorschlaege.
        /// </summary>
        private CheckBox cbxBerechnung;

        private CheckBox cbxWawi;

        private GroupBox gbxVerkaeufe;

        private Label lblZeitraum;

        /// <summary>
        /// Parsed into num only while cbxVerkaeufe is checked. num is then passed as the format
        /// argument when text6 is built.
        /// </summary>
        private TextBox txtTage1;

        private Label lblTage1;

        private Label lblTage0;

        private ContextMenuStrip contextMenuStrip;

        private Button btnAnzeigen;

        /// <summary>
        /// Shows the row count after each load, order or never-suggest action, as "{count}
        /// Datensätze".
        /// </summary>
        private Label lblDataCountSummary;

        private Button btnOnlineHilfe;

        private ToolStripMenuItem tsbAllesAuswaehlen;

        /// <summary>
        /// Virtual list view whose ListViewID, headers, text filters and colour rule are set in the
        /// constructor. Its context menu dispatches by item name in contextMenuStrip_ItemClicked.
        /// </summary>
        private talteNor.cylatroListViewEx.cylatroListViewEx listView;

        private cylatroTextBox txtName;

        private cylatroTextBox txtWawi;

        private cylatroTextBox txtDef;

        private Label lblAnzahlTage;

        private Label lblMinVorschlag;

        /// <summary>
        /// Day count that the per-day sales average is scaled to. It defaults to 30 and is read
        /// only while cbxVerkaeufe is checked.
        /// </summary>
        private TextBox txtTage2;

        private SplitButton btnAlleAusgeben;

        private ContextMenuStrip splitMenu;

        private ToolStripMenuItem tsbBestellen;

        private Button btnEinstellungen; 

        private ToolStripMenuItem tsbNieVorschlagen;

        private ToolStripMenuItem tsbJetztBestellen;

        /// <summary>
        /// Its selected key is used twice. It restricts the query through a.kFilter when positive,
        /// and btnAnzeigen_Click stores it in lieferantId as the supplier for ordering.
        /// </summary>
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbxFilterVorschau; 

        private Label lblFilterVorschau; 

        /// <summary>
        /// Chooses the base table. Checked uses the purchase list; unchecked uses storage places
        /// limited to kLager = 1.
        /// </summary>
        private CheckBox cbxZwischenmengen; 

        /// <summary>
        /// When checked, this fills text, text2 and text3 with the order-position table and its
        /// join conditions. Otherwise they stay empty strings in every fragment they are joined
        /// into.
        /// </summary>
        private CheckBox cbxInAuftragssuche; 

        /// <summary>
        /// Its SelectedPKInteger picks the sales basis for the per-day suggestion. Keys 1 and 2
        /// also pass extra table names at format positions 8 and 9.
        /// </summary>
        private talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox cbxTage; 

        /// <summary>
        /// Affects the query in three places: the base suggestion value ("1" or "0.00"), the choice
        /// between the minimum-stock and the missing-quantity formula, and format argument 5 (1 or
        /// 0).
        /// </summary>
        private CheckBox cbxAuffuellen; 

        /// <summary>
        /// Disabled by the constructor for users lacking the order right. In that case the
        /// double-click handler is also detached.
        /// </summary>
        private ToolStripMenuItem tsbOeffnen;

        /// <summary>
        /// Creates the controls and sets a 30-day default period. It then configures the list
        /// view's headers, text filters and red colour rule, and removes article opening for users
        /// without the right. The optional form is stored in parentForm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WarenLagerBestellVorschlaegeALT(Form oForm = null)
        {
            this.hiddenTextBox = new System.Windows.Forms.TextBox();
            this.amazonComboBox = new talteNor.cylatroComboBoxAmazon();
            this.artikelList = new prireTec.classes.solsaTec.jallaZaList();
            // The default sales period is the 30 days up to now. Optionen_CheckedChanged resets to
            // the same window when sales-based calculation is switched off.
            DateTime dateTime = DateTime.Now;
            // dateTime is read before dateEnde, so dateEnde minus dateStart is at least 30 days.
            // UpdateZeitraum truncates the span to whole days, which gives 30 for the default
            // period.
            this.dateStart = dateTime.AddDays(-30.0);
            this.dateEnde = DateTime.Now;
            this.zeitraumFormat = "";
            // Every control field is null until this call. It also attaches the event handlers
            // that the rights check below may detach, so it must come first.
            this.InitializeComponent();
            // Double buffering reduces flicker when the control repaints.
            this.DoubleBuffered = true;
            this.parentForm = oForm;
            // Item 0 of the filter combo is renamed after loading. refreshData repeats this
            // because Reload rebuilds the items.
            this.cbxFilterVorschau.Init((talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect)1, true, null, "00000000-0000-0000-0000-000000000000", null, false, null);
            if (this.cbxFilterVorschau.Items.Count > 0)
            {
                ((talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)this.cbxFilterVorschau.Items[0]).Name = "(Keine Filter";
            }
            // Fills cbxTage. Its selected key is read later in LadeBestellvorschlaege to choose
            // the sales basis.
            this.cbxTage.Init((talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect)62, true, null, "00000000-0000-0000-0000-000000000000", null, false, null);
            // This runs after InitializeComponent, which attached the double-click handler.
            // Detaching it here, together with disabling the menu entry, is what keeps users
            // without this right from opening articles.
            if (!Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.EINKAUF_BESTELLVORSCHLAGSLISTE_ZUBESTELLEN))
            {
                this.listView.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
                this.tsbOeffnen.Enabled = false;
            }
            // The label's designer text holds the "{0} ... {1}" template for the period. It must
            // be captured before UpdateZeitraum overwrites the label, or later calls lose the
            // placeholders.
            this.zeitraumFormat = this.lblZeitraum.Text;
            // Stays empty until the first load writes the record count.
            this.lblDataCountSummary.Text = "";
            // cbxWawi is kept checked and hidden. The sales group starts disabled because
            // cbxVerkaeufe starts unchecked, matching what Optionen_CheckedChanged would set.
            this.cbxWawi.Checked = true;
            this.cbxWawi.Visible = false;
            this.gbxVerkaeufe.Enabled = false;
            // The colour rule below reads ListViewID when it is built, so the ID must be assigned
            // before that rule.
            this.listView.ListViewID = 57;
            this.listView.SettingsColumnAvailable = SettingsColumn.NONE;
            // position is set to the column index of "im Zeitraum verkauft" and is reused by the
            // red colour rule below. Reordering the headers means updating it.
            int position = 0;
            // The first header argument is the header ID. UpdateZeitraum looks up ID 7 to rename
            // its column, so that ID must stay on the "im Zeitraum verkauft" header.
            List<talteNor.cylatroListViewEx.cylatroListViewExHeader> list = new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>();
            talteNor.cylatroListViewEx.cylatroListViewExHeader item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, "Wawi", "");
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 1, "DEF", "1");
            list.Add(item);
            // This is the only header given an edit mode. Edits in this column end in
            // listView_SubItemEndEditing, which validates the fAnzahl member.
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 9, "Artikelnr", "2");
            item.EditMode = talteNor.cylatroListViewEx.cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 6, "Bestand", "3");
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 7, "Min-Bestand", "4");
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 10, "absolut fehlend", "5");
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 8, "im Zeitraum verkauft", "6");
            // This is the index the colour rule at the end of the constructor refers to.
            position = 7;
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(8, 12, "Bestellvorschlag pro Tag", "7");
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(9, 13, "Bestellvorschlag Zeitraum", "8");
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(10, 3, "Bestellmenge Hersteller", "9");
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(11, 2, "Wawi", "10");
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(12, 5, "Verkauft pro Tag", "11");
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(13, 4, "Verf\x00fcgbar", "12");
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            // Hidden by default and rounded to 2 places, unlike the other rounded headers, which
            // use 4.
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(14, 0, "Hersteller", "13");
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 2;
            item.StdVisible = false;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(15, 14, "EAN", "14");
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(16, 11, "UPC", "15");
            item.PropertyType = typeof(double);
            item.RoundHeader = true;
            item.RoundAnzahlStellen = 4;
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(17, 15, "ISBN", "16");
            list.Add(item);
            item = new talteNor.cylatroListViewEx.cylatroListViewExHeader(18, 16, "", "18");
            list.Add(item);
            // Headers must be set before UpdateZeitraum at the end of the constructor, which needs
            // header 7 and built columns to write the day count into the caption.
            this.listView.setListViewHeader(list);
            // Each text filter ties a text box to a row member by name (Name, DEF, WAWI). Rows are
            // matched when that member contains the entered text.
            talteNor.cylatroListViewEx.cylatroListViewExFilter item2 = new talteNor.cylatroListViewEx.cylatroListViewExFilter("(Kein Name)", this.txtName);
            item2.Operation = talteNor.cylatroListViewEx.cylatroListViewExFilterOperation.StringEnthält;
            item2.Member = "Name";
            this.listView.addFilter(item2);
            item2 = new talteNor.cylatroListViewEx.cylatroListViewExFilter("DEF", this.txtDef);
            item2.Operation = talteNor.cylatroListViewEx.cylatroListViewExFilterOperation.StringEnthält;
            item2.Member = "DEF";
            this.listView.addFilter(item2);
            item2 = new talteNor.cylatroListViewEx.cylatroListViewExFilter("Wawi", this.txtWawi);
            item2.Operation = talteNor.cylatroListViewEx.cylatroListViewExFilterOperation.StringEnthält;
            item2.Member = "WAWI";
            this.listView.addFilter(item2);
            // Holds the colour rules passed to the list view.
            List<talteNor.cylatroListViewEx.cylatroListViewExColor> list2 = new List<talteNor.cylatroListViewEx.cylatroListViewExColor>();
            // Colours the "im Zeitraum verkauft" cell (header at position) red when the row's stock
            // is below its minimum stock: the expression gives 0 then, the sub-colour's value.
            talteNor.cylatroListViewEx.cylatroListViewExColor cylatroListViewExColor = new talteNor.cylatroListViewEx.cylatroListViewExColor(1, position, this.listView.ListViewID, "im Zeitraum verkauft", "", "IIF(fBestandp < fMindestbestandp, 0, 1)");
            cylatroListViewExColor.lSubColors.Add(new talteNor.cylatroListViewEx.cylatroListViewExSubColorObject(1, Color.Red, "0", "im Zeitraum verkauft"));
            list2.Add(cylatroListViewExColor);
            this.listView.setListViewColors(list2);
            // Writes the period label and column caption once headers exist, so the caption shows
            // the day count right away.
            this.UpdateZeitraum();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Optionen_CheckedChanged(object sender, EventArgs e)
        {
            // The sales-period group follows cbxVerkaeufe whichever checkbox raised the event.
            // Only cbxVerkaeufe also touches the dates.
            this.gbxVerkaeufe.Enabled = this.cbxVerkaeufe.Checked;
            object obj = sender;
            if (obj == this.cbxVerkaeufe)
            {
                // Unchecking discards a period chosen in the settings dialog and restores the last
                // 30 days.
                if (!this.cbxVerkaeufe.Checked)
                {
                    this.dateEnde = DateTime.Now;
                    DateTime now = DateTime.Now;
                    this.dateStart = now.AddDays(-30.0);
                    this.UpdateZeitraum();
                    return;
                }
                // Checking the box keeps the current dates. UpdateZeitraum only refreshes the
                // label, zeitraum and the caption.
                this.UpdateZeitraum();
            }
        }

        /// <summary>
        /// Rebuilds the whole result on each call. It assembles the query text from the options,
        /// loads it into artikelList with the two period dates as parameters, derives one member
        /// per row and rebinds the view.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LadeBestellvorschlaege()
        {
            // Shows the wait cursor during the synchronous database load on the UI thread.
            Cursor.Current = Cursors.WaitCursor;
            // 0 and 30 are used only while cbxVerkaeufe is unchecked. Otherwise the two text boxes
            // are parsed.
            int num = 0;
            int num2 = 30;
            string sql = "";
            if (this.cbxVerkaeufe.Checked)
            {
                // num feeds format argument {0} in text6. num2 is the target day count in the
                // per-day sales expression.
                cylatroLocalizer.TryParseInt32(this.txtTage1.Text, out num);
                cylatroLocalizer.TryParseInt32(this.txtTage2.Text, out num2);
            }

            // value names the base table and value2 is its join condition on the article alias a.
            // Both are appended after "from (" in the final template.
            string value = "Artikeleinkaufsliste";
            string value2 = "bei.kArtikel = a.kArtikel";
            // Switches the base table between the purchase list and storage places restricted to
            // kLager = 1.
            if (!this.cbxZwischenmengen.Checked)
            {
                value = "ArtikelLagerplatz";
                value2 = "bei.kArtikel = a.kArtikel and bei.kLager = 1";
            }

            // These three fragments hold the order-position table name and its two join
            // conditions. They are joined into text4 and text6 below.
            string text = "";
            string text2 = "";
            string text3 = "";
            // Without this option the order-position fragments stay empty strings.
            if (this.cbxInAuftragssuche.Checked)
            {
                text = "AuftragPosition";
                text2 = "ap.kArtikel = a.kArtikel";
                text3 = "ab.kAuftrag = ap.kAuftrag";
            }

            // Read once here. It selects the formula for value4 and decides which table names go
            // into format positions 8 and 9.
            int selectedPKInteger = this.cbxTage.SelectedPKInteger;
            // Default FROM fragment, used only when neither cbxBerechnung nor cbxVerkaeufe is
            // checked. The blocks further down replace it.
            string text4 = value + " bei join (select distinct(kArtikel) from " + text + " where " + text2 + " and cAbgeschlossen != 'Y' and cStorno != 'Y' and kMessageBroker > 0)" + value + text3;
            string text5 = "";
            // Default fragment for ordered quantities, summing fAnzahl minus
            // fLieferantenBestellmenge per article as iBestellt. The later blocks replace it as
            // well.
            string text6 = " from " + value + " bei left join (select ap.kArtikel, sum(fAnzahl - fLieferantenBestellmenge) as iBestellt from " + text;
            // Table names passed at format positions 8 and 9. Each one is used only for the
            // matching cbxTage key and is an empty string otherwise.
            string text7 = "BestellungPositionen";
            string value3 = "ArtikelEinkaufsliste";
            // Base value for the suggestion when no per-day calculation applies: "1" when filling
            // up, otherwise "0.00".
            string value4 = this.cbxAuffuellen.Checked ? "1" : "0.00";
            if (this.cbxBerechnung.Checked)
            {
                // selectedPKInteger picks the sales basis: 0 is weekly, 1 is monthly and 2 is the
                // monthly value from the yearly figures. Other values keep the base from above.
                switch (selectedPKInteger)
                {
                    case 0:
                        // Days the missing quantity covers at the weekly rate. Example: min 14,
                        // stock 4, 7 sold per week gives (14 - 4) * 7 / 7 = 10.
                        value4 = (this.cbxAuffuellen.Checked ? "bei.fMindestbestand * case when a.fVerkaufProWoche = 0 then 30 else 7 end / NULLIF(a.fVerkaufProWoche, 0)" : "(bei.fMindestbestand - IsNull((Select min(lagerbpfSql.fLagerbestand) from viewArtikelLagerbestand a where bei and a.kLager = 1), a.fLagerbestand)) * case when a.fVerkaufProWoche = 0 then 30 else 7 end / NULLIF(a.fVerkaufProWoche, 0)");
                        break;
                    case 1:
                        // Same idea with a 31-day month. Example: min 20, stock 5, 31 sold per
                        // month gives 15 * 31 / 31 = 15.
                        value4 = (this.cbxAuffuellen.Checked ? "bei.fMindestbestand * 31.0 / NULLIF(a.fVerkaufProMonat, 0)" : "(bei.fMindestbestand - IsNull((Select min(lagerbpfSql.fLagerbestand) from viewArtikelLagerbestand a where bei and a.kLager = 1), a.fLagerbestand)) * 31.0 / NULLIF(a.fVerkaufProMonat, 0)");
                        break;
                    case 2:
                        // NULLIF turns a zero yearly-based rate into NULL, so the expression
                        // yields NULL instead of raising a division error.
                        value4 = (this.cbxAuffuellen.Checked ? "bei.fMindestbestand * 31.0 / NULLIF(a.fverkauftMonatProgJahr, 0)" : "(bei.fMindestbestand - IsNull((Select min(lagerbpfSql.fLagerbestand) from viewArtikelLagerbestand a where bei and a.kLager = 1), a.fLagerbestand)) * 31.0 / NULLIF(a.fverkauftMonatProgJahr, 0)");
                        break;
                }
            }

            string text17 = "";
            // Only a positive key adds the kFilter condition. Item 0 ("no filter") leaves the
            // query unrestricted.
            if (this.cbxFilterVorschau.SelectedPKInteger > 0)
            {
                // The key is an int turned into text with ToString, so only digits are appended to
                // the condition.
                text17 = " and a.kFilter=" + this.cbxFilterVorschau.SelectedPKInteger.ToString();
            }

            // The three blocks below overwrite text4 and text6 in turn, so the last matching one
            // wins. The combined case must stay last.
            if (this.cbxBerechnung.Checked)
            {
                text4 = value + text + value + " bei join (select distinct(kArtikel) from " + text + text2 + " and cAbgeschlossen != 'Y' and cStorno != 'Y' and kMessageBroker > 0)" + value + text3 + text2 + " and cAbgeschlossen != 'Y' and cStorno != 'Y' and kMessageBroker > 0)" + value + text3;
                text6 = value + " bei left join (select ap.kArtikel, sum(fAnzahl - fLieferantenBestellmenge) as iBestellt from " + text + text + value;
            }

            // Sales-based fragments. text5 is set only in this block, so it stays empty whenever
            // cbxVerkaeufe is unchecked, even when cbxBerechnung is checked.
            if (this.cbxVerkaeufe.Checked)
            {
                text4 = value + text + text2 + " and cAbgeschlossen != 'Y' and cStorno != 'Y' and kMessageBroker > 0)" + value + text3;
                text6 = string.Format(value + " bei left join (select ap.kArtikel, sum(fAnzahl - fLieferantenBestellmenge) as iBestellt from " + text + text + value, num);
                // Sales in the period are averaged per day and scaled to num2 days. The period is
                // at least 1 day, so an empty period does not divide by zero. Example: 60 sold
                // over 30 days with num2 = 30 gives (60 / 30) * 30 = 60.
                text5 = string.Format("(sum(sc.fAnzahl)/{0})*{1} as fVerkauf", (this.zeitraum.Days > 0) ? this.zeitraum.Days : 1, num2, this.cbxAuffuellen.Checked ? 1 : 0);
            }

            // With both options checked, text4 and text6 are replaced once more. text5 from the
            // sales block above stays as it is.
            if (this.cbxBerechnung.Checked && this.cbxVerkaeufe.Checked)
            {
                text4 = text + value + value + text + text2 + " and cAbgeschlossen != 'Y' and cStorno != 'Y' and kMessageBroker > 0)" + value + text3 + text2 + " and cAbgeschlossen != 'Y' and cStorno != 'Y' and kMessageBroker > 0)" + value + text3;
                text6 = string.Format(value + " bei left join (select ap.kArtikel, sum(fAnzahl - fLieferantenBestellmenge) as iBestellt from " + text + text + value + text + value, num);
            }

            // Placeholders are filled from the 13-element array below. Position 3 is the period in
            // whole days (at least 1), 4 is the kFilter condition, 5 is 1 or 0 for filling up, and
            // 11 is value4. In the SQL, f2 takes the first positive value among c.f2, d.f2, e.f2
            // and bpe.fVPEMenge, falling back to bsk.fVorschlag. Example: c.f2 = 0 and d.f2 = 12
            // gives 12.
            sql = string.Format("select {0} {1} as GrundPreis, cHerstellerName as cHersteller, bp.kLieferant, bp.cBestellNr, bp.cLiefername, bsk.kArtikel, IsNull(bsk.FLAGNEW,'') as cStatusp, bsk.cName as cNamep, IsNull(bsk.tAHWch,'00:00:00') +'#'+ Convert(VarChar(10),bsk.kArtikel) as SortAHW, bsk.cArtNr as cArtNrp, Convert(float, bsk.fBestand) as fBestandp, bsk.cISBN as CMPN, bsk.cUPC as cMPNp, bsk.cHAN as cHANp, bsk.fMindestbestand as fMindestbestandp, IsNull(bp.fRestmenge,0) as fBestelltp, IsNull(bel.fAnzahl,0) as fmerkbtp, bsk.fVerkauf as fVerkaufp, bsk.fVerkaufTag as fVerkaufTagp, bsk.fVorschlag as f1, Case WHEN c.f2 > 0 THEN IsNull(c.f2,0) WHEN d.f2 > 0 THEN IsNull(d.f2,0) WHEN e.f2 > 0 THEN IsNull(e.f2,0) WHEN bpe.fVPEMenge > 0 THEN bpe.fVPEMenge ELSE bsk.fVorschlag END AS f2, Convert(float,(Case WHEN c.f3 > 0 THEN c.f3 WHEN d.f3 > 0 THEN d.f3 WHEN e.f3 > 0 THEN e.f3 ELSE bsk.fVorschlag * bpe.fVPEMenge  /  (f2) END)) as f3, bsk.fGeloescht as fGeloeschtp, bp.fAbweichung as fAbweichung from ( " + value + value + value + value2, new object[]
            {
                text4,
                text5,
                text6,
                (this.zeitraum.Days > 0) ? this.zeitraum.Days : 1,
                text17,
                this.cbxAuffuellen.Checked ? 1 : 0,
                1,
                "",
                (selectedPKInteger == 1) ? text7 : "",
                (selectedPKInteger == 2) ? value3 : "",
                "",
                value4,
                ""
            });
            // The two DateTime parameters carry the period bounds dateStart and dateEnde.
            this.artikelList.fillListFromDB(sql, true, new pelriTix[]
            {
                new pelriTix("", this.dateStart, SqlDbType.DateTime),
                new pelriTix("", this.dateEnde, SqlDbType.DateTime)
            });
            // Stores per article the difference of two numeric members. A missing member counts as
            // -1.
            foreach (jallaZa artikel in this.artikelList)
            {
                artikel.addOrSetMember("", (artikel.GetDoubleOrDefault("fAnzahl", -1.0) - artikel.GetDoubleOrDefault("", -1.0)).ToString());
            }

            // Replaces the whole list contents, so earlier selections and edits in the view are
            // not kept.
            this.listView.setDataObjectList(this.artikelList, true);
            // Shows the count after the load. Example: 42 rows give "42 Datensätze".
            this.lblDataCountSummary.Text = string.Format("{0} Datens\x00e4tze", this.artikelList.Count);
        }

        /// <summary>
        /// Rejects a negative edited value by setting CancelReason and showing a message. Only
        /// listView_SubItemEndEditing calls it, and only for the fAnzahl member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ValidateEditedValue(talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventArgs args)
        {
            // Without an edited object and member there is nothing to validate and the edit
            // passes.
            if (args?.Object == null || args?.Member == null)
            {
                return;
            }

            // Negative quantities are refused. Setting CancelReason rejects the edit, and the box
            // tells the user why.
            if (cylatroLocalizer.LocalizeDecimal(args.DisplayText) < 0m)
            {
                args.CancelReason = "Der Wert muss gr\x00f6\x00dfer oder gleich 0 sein!";
                cylatroMessageBox.Show("Der Wert muss gr\x00f6\x00dfer oder gleich 0 sein!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Writes one purchase-list entry per selected row for the signed-in user. Rows whose
        /// insert or duplicate-key update succeeds are removed from artikelList, then the view is
        /// rebound and scrolled near the old position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BestelleAusgewaehlte()
        {
            // With nothing selected this returns without a message. splitMenu_ItemClicked warns
            // before calling here, but the context-menu and "all" paths do not.
            if (this.listView.SelectedIndices.Count == 0)
            {
                return;
            }

            // The first selected index is kept before the list shrinks, to scroll back to that
            // position afterwards.
            int index = this.listView.SelectedIndices[0];
            for (int i = 0; i < this.listView.SelectedIndices.Count; i++)
            {
                int index2 = this.listView.SelectedIndices[i];
                // The list item's Tag holds the row object behind each selected index.
                jallaZa artikel = (jallaZa)this.listView.getLVI(index2).Tag;
                jallaZaeinkaufsliste einkaufsliste = new jallaZaeinkaufsliste();
                // A missing kArtikel member becomes -1, and a missing fAnzahl also becomes -1.
                einkaufsliste.kArtikel = artikel.GetInt32OrDefault("kArtikel", -1);
                einkaufsliste.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
                // The quantity written is the row's fAnzahl, the column that can be edited in the
                // list and is validated to be zero or more.
                einkaufsliste.fAnzahl = artikel.GetDoubleOrDefault("fAnzahl", -1.0);
                // The creation time is the local time at the moment each entry is built.
                einkaufsliste.dErstellt = DateTime.Now;
                // lieferantId is the filter key taken when the list was last shown. Zero or less
                // falls back to the article's standard supplier.
                einkaufsliste.kLieferant = ((this.lieferantId > 0) ? this.lieferantId : artikel.StandardLieferant);
                try
                {
                    einkaufsliste.insertInDB();
                }
                catch (SqlException ex)
                {
                    // 2627 and 2601 are SQL Server's unique constraint and unique index
                    // violations. The article is already on the purchase list, so its existing
                    // entry gets the new quantity instead. Other SQL errors are shown to the user,
                    // and the row stays in the list.
                    if (ex.Number == 2627 || ex.Number == 2601)
                    {
                        jallaZaeinkaufsliste vorhandenerEintrag = new jallaZaeinkaufsliste();
                        // Loads the existing entry and overwrites only fAnzahl before writing it
                        // back with updateInDB.
                        vorhandenerEintrag.fillFromDB(artikel.kArtikel);
                        vorhandenerEintrag.fAnzahl = artikel.GetDoubleOrDefault("fAnzahl", -1.0);
                        vorhandenerEintrag.updateInDB();
                    }
                    else
                    {
                        cylatroMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        continue;
                    }
                }
                // Reached after a successful insert or after the duplicate-key update, so in both
                // cases the row leaves the suggestions.
                this.artikelList.Remove(artikel);
            }

            // Rebinds with the shortened list. The selection is then cleared because indices from
            // before the removal no longer match the rows.
            this.listView.setDataObjectList(this.artikelList, true);
            this.lblDataCountSummary.Text = string.Format("{0} Datens\x00e4tze", this.artikelList.Count);
            this.listView.SelectedIndices.Clear();
            // After removal the list may be shorter than the old index. Example: 10 rows, rows 8
            // and 9 ordered, 8 remain, and index 8 is skipped.
            if (this.listView.VirtualListSize > index)
            {
                this.listView.EnsureVisible(index);
            }
        }

        /// <summary>
        /// Must run after every change to dateStart or dateEnde. The constructor,
        /// Optionen_CheckedChanged and btnEinstellungen_Click all call it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateZeitraum()
        {
            // Also recomputes zeitraum from the dates, which the query uses for its day divisor.
            this.lblZeitraum.Text = string.Format(this.zeitraumFormat, this.dateStart.ToShortDateString(), this.dateEnde.ToShortDateString());
            // span.Days truncates. Example: 30 days and 5 hours give 30, both in the caption and
            // in the query's day divisor.
            TimeSpan span = this.dateEnde - this.dateStart;
            this.zeitraum = new TimeSpan(span.Ticks);
            // Header ID 7 is the "im Zeitraum verkauft" header defined in the constructor. Its
            // Sort value selects the column whose text is replaced.
            talteNor.cylatroListViewEx.cylatroListViewExHeader headerByID = this.listView.GetHeaderByID(7);
            // The column caption is updated only when the header exists and columns are built.
            if (headerByID != null && this.listView.Columns.Count > 0)
            {
                // Example: a 30-day span gives the caption "im Zeitraum verkauft (30 Tage)".
                this.listView.Columns[headerByID.Sort].Text = $"im Zeitraum verkauft ({span.Days} Tage)";
            }
        }

        /// <summary>
        /// Public entry point that refreshes only the filter combo. The article list is not
        /// reloaded here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void refreshData()
        {
            this.cbxFilterVorschau.Reload();
            if (this.cbxFilterVorschau.Items.Count > 0)
            {
                ((talteNor.cylatroListViewEx.cylatroComboBoxFilterItem)this.cbxFilterVorschau.Items[0]).Name = "(Keine Filter";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnAnzeigen_Click(object sender, EventArgs e)
        {
            // The supplier key is taken on "Anzeigen", not when the combo changes. Ordering
            // therefore uses the filter of the list that is actually shown.
            this.lieferantId = this.cbxFilterVorschau.SelectedPKInteger;
            this.LadeBestellvorschlaege();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnAlleAusgeben_Click(object sender, EventArgs e)
        {
            // Selects every row and sends all of them to the purchase list in one go.
            this.listView.SelectAll(true);
            // Runs BestelleAusgewaehlte without the empty-selection warning. An empty list simply
            // returns there.
            this.BestelleAusgewaehlte();
        }

        /// <summary>
        /// Opens the online help page in the default browser.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnOnlineHilfe_Click(object sender, EventArgs e)
        {
            CYLATRO.Shared.Extensions.UriExtensions.TryOpenUriWithDefaultBrowser("https://docs.example/display/EW/Bestellvorschlagsliste");
        }

        /// <summary>
        /// Dispatches context-menu clicks by item name. Opening an article has its own Click
        /// handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void contextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Menu items are matched by Name, so renaming them in the designer breaks these
            // branches.
            if (e.ClickedItem.Name == "tsb_alles_auswaehlen")
            {
                // The handler ignores its sender and arguments, so passing null is harmless here.
                this.btnAlleAusgeben_Click(null, null);
                return;
            }
            if (e.ClickedItem.Name == "tsb_jetzig_bestellen")
            {
                this.BestelleAusgewaehlte();
                return;
            }
            // Any other item name, including tsb_oeffnen, ends here.
            if (!(e.ClickedItem.Name == "tsb_nie_vorschlagen"))
            {
                return;
            }
            // "Never suggest" needs a selection. With none the user is told and nothing changes.
            if (this.listView.SelectedIndices.Count == 0)
            {
                cylatroMessageBox.Show("Bitte w\x00e4hlen Sie mindestens einen Artikel aus!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            // Iterates the selected row objects directly rather than indices, then removes each
            // one from artikelList.
            using (IEnumerator<cylatroObject> enumerator = this.listView.SelectedCYLATROObjects.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    jallaZa artikel = (jallaZa)enumerator.Current;
                    // Marks the article as not orderable so later suggestions leave it out, then
                    // drops it from the current list.
                    artikel.setNichtBestellbar();
                    this.artikelList.Remove(artikel);
                }
            }

            // Rebinds, updates the count and clears the selection, the same way ordering does.
            this.listView.setDataObjectList(this.artikelList, true);
            this.lblDataCountSummary.Text = string.Format("{0} Datens\x00e4tze", this.artikelList.Count);
            this.listView.SelectedIndices.Clear();
        }

        /// <summary>
        /// Wired in InitializeComponent. It forwards only fAnzahl edits to ValidateEditedValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void listView_SubItemEndEditing(object sender, talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventArgs e)
        {
            // Only the quantity column is checked. Other columns are accepted as entered.
            if (e.Member.Name != "fAnzahl")
            {
                return;
            }
            this.ValidateEditedValue(e);
        }

        /// <summary>
        /// The split button's menu item orders only the selected rows and warns when none is
        /// selected. A click on the button face orders every row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void splitMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "tsb_bestellen")
            {
                if (this.listView.SelectedIndices.Count == 0)
                {
                    cylatroMessageBox.Show("Bitte w\x00e4hlen Sie mindestens einen Artikel aus!", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                // This is the only ordering path that checks for an empty selection before calling
                // BestelleAusgewaehlte.
                this.BestelleAusgewaehlte();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnEinstellungen_Click(object sender, EventArgs e)
        {
            // When the dialog is cancelled, the dates stay as they were and only the label is
            // refreshed.
            using (BestellVorschlaegeEinstellungen bestellVorschlaegeEinstellungen = new BestellVorschlaegeEinstellungen())
            {
                // The dialog opens with the current period dates.
                bestellVorschlaegeEinstellungen.DateTimeStart = this.dateStart;
                bestellVorschlaegeEinstellungen.DateTimeEnde = this.dateEnde;
                if (bestellVorschlaegeEinstellungen.ShowDialog() == DialogResult.OK)
                {
                    // Zeitraum is taken from the dialog but is recomputed from the two dates in
                    // UpdateZeitraum.
                    this.zeitraum = bestellVorschlaegeEinstellungen.Zeitraum;
                    this.dateEnde = bestellVorschlaegeEinstellungen.DateTimeEnde;
                    this.dateStart = bestellVorschlaegeEinstellungen.DateTimeStart;
                    this.UpdateZeitraum();
                    return;
                }
                this.UpdateZeitraum();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tsbOeffnen_Click(object sender, EventArgs e)
        {
            WarenLagerBestellVorschlaegeALT.OeffneArtikel(this.listView);
        }

        /// <summary>
        /// Both this handler and the menu item open the first selected article. This one is
        /// detached in the constructor for users without the order right.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void listView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            WarenLagerBestellVorschlaegeALT.OeffneArtikel(this.listView);
        }

        /// <summary>
        /// Opens the first selected row on the general tab when its kArtikel is positive, then
        /// refreshes the list. A missing or non-positive key shows an error, and with no selection
        /// nothing happens.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void OeffneArtikel(talteNor.cylatroListViewEx.cylatroListViewEx listViewEx)
        {
            if (Enumerable.Any(listViewEx.SelectedCYLATROObjects))
            {
                // A row without a kArtikel member yields -1 and therefore leads to the error
                // message below.
                if (((List<cylatroObject>)listViewEx.SelectedCYLATROObjects)[0].GetInt32OrDefault("kArtikel", -1) > 0)
                {
                    ArtikelDetailsController.Run(((List<cylatroObject>)listViewEx.SelectedCYLATROObjects)[0].GetInt32OrDefault("kArtikel", -1), ArtikeldetailsTabPage.Allgemein);
                    // Reloads the list after the details dialog returns, so changes made there
                    // show up.
                    listViewEx.refreshData(false);
                    return;
                }
                cylatroMessageBox.Show("Es ist ein Fehler aufgetreten. Der Artikel konnte nicht ge\x00f6ffnet werden.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns the context menus and the split button created with it, so they are
            // disposed here.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets layout and captions, and wires the click, CheckedChanged,
        /// ItemClicked, double-click and end-editing handlers. The constructor relies on it running
        /// before any control is touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerBestellVorschlaegeALT));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbAllesAuswaehlen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbJetztBestellen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbNieVorschlagen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.listView = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.lblDataCountSummary = new System.Windows.Forms.Label();
            this.panelFilter = new System.Windows.Forms.Panel();
            this.cbxZwischenmengen = new System.Windows.Forms.CheckBox();
            this.lblFilterVorschau = new System.Windows.Forms.Label();
            this.cbxFilterVorschau = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.btnAnzeigen = new System.Windows.Forms.Button();
            this.txtWawi = new talteNor.cylatroTextBox();
            this.cbxWawi = new System.Windows.Forms.CheckBox();
            this.txtDef = new talteNor.cylatroTextBox();
            this.txtName = new talteNor.cylatroTextBox();
            this.gbxFilter = new System.Windows.Forms.GroupBox();
            this.cbxTage = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.cbxAuffuellen = new System.Windows.Forms.CheckBox();
            this.cbxInAuftragssuche = new System.Windows.Forms.CheckBox();
            this.gbxVerkaeufe = new System.Windows.Forms.GroupBox();
            this.btnEinstellungen = new System.Windows.Forms.Button();
            this.lblAnzahlTage = new System.Windows.Forms.Label();
            this.lblMinVorschlag = new System.Windows.Forms.Label();
            this.txtTage2 = new System.Windows.Forms.TextBox();
            this.txtTage1 = new System.Windows.Forms.TextBox();
            this.lblTage1 = new System.Windows.Forms.Label();
            this.lblTage0 = new System.Windows.Forms.Label();
            this.lblZeitraum = new System.Windows.Forms.Label();
            this.cbxVerkaeufe = new System.Windows.Forms.CheckBox();
            this.cbxBerechnung = new System.Windows.Forms.CheckBox();
            this.btnOnlineHilfe = new System.Windows.Forms.Button();
            this.splitMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsbBestellen = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAlleAusgeben = new SplitButton(this.components);
            this.contextMenuStrip.SuspendLayout();
            this.panelFilter.SuspendLayout();
            this.gbxFilter.SuspendLayout();
            this.gbxVerkaeufe.SuspendLayout();
            this.splitMenu.SuspendLayout();
            base.SuspendLayout();
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAllesAuswaehlen,
            this.tsbJetztBestellen,
            this.tsbNieVorschlagen,
            this.tsbOeffnen});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(346, 92);
            this.contextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip_ItemClicked);
            this.tsbAllesAuswaehlen.Name = "tsb_alles_auswaehlen";
            this.tsbAllesAuswaehlen.Size = new System.Drawing.Size(345, 22);
            this.tsbAllesAuswaehlen.Text = "Alle ausw\x00e4hlen";
            this.tsbJetztBestellen.Name = "tsb_jetzig_bestellen";
            this.tsbJetztBestellen.Size = new System.Drawing.Size(345, 22);
            this.tsbJetztBestellen.Text = "Jetzig bestellen (in die globale Artikeleinkaufsliste eintragen)";
            this.tsbNieVorschlagen.Name = "tsb_nie_vorschlagen";
            this.tsbNieVorschlagen.Size = new System.Drawing.Size(345, 22);
            this.tsbNieVorschlagen.Text = "Artikel niemals vorschlagen";
            this.tsbOeffnen.Name = "tsb_oeffnen";
            this.tsbOeffnen.Size = new System.Drawing.Size(345, 22);
            this.tsbOeffnen.Text = "Artikel \x00f6ffnen";
            this.tsbOeffnen.Click += new System.EventHandler(this.tsbOeffnen_Click);
            this.listView.AllowColumnReorder = true;
            this.listView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listView.AutoEvents = true;
            this.listView.AutoResizeLastColumn = false;
            this.listView.ContextMenuStrip = this.contextMenuStrip;
            this.listView.DataCountSummary = "";
            this.listView.DontMoveEditControl = false;
            this.listView.DontUseNotEditableRows = false;
            this.listView.EditableCellColor = System.Drawing.Color.LightPink;
            this.listView.FilterVerunden = true;
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderImageWidth = 16;
            this.listView.HelpButton = null;
            this.listView.HelpURL = "https://docs.example/display/EW/Bestellvorschlagsliste";
            this.listView.HelpURLMulti = null;
            this.listView.HideSelection = false;
            this.listView.InitalCheckedStatus = true;
            this.listView.ItemHeight = 16;
            this.listView.CYLATROCheckBoxes = false;
            this.listView.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.listView.cylatroObjectType = null;
            this.listView.ListViewID = 0;
            this.listView.Location = new System.Drawing.Point(3, 162);
            this.listView.Margin = new System.Windows.Forms.Padding(0);
            this.listView.Name = "gkrGlobaleBestellvorschlaegeArtikelliste";
            this.listView.NotEditableRows = (List<int>)resources.GetObject("gkrGlobaleBestellvorschlaegeArtikelliste.NotEditableRows");
            this.listView.OptSQL = (List<string>)resources.GetObject("gkrGlobaleBestellvorschlaegeArtikelliste.OptSQL");
            this.listView.RefreshAllowed = true;
            this.listView.SaveButton = null;
            this.listView.SettingsColumnAvailable = ((mellaRel.StructsAndEnums.SettingsColumn)(0));
            this.listView.ShowEditToolTip = false;
            this.listView.ShowEditToolTipDuration = 2000;
            this.listView.Size = new System.Drawing.Size(850, 456);
            this.listView.SQLFrame = null;
            this.listView.SQLOverFill = (List<string>)resources.GetObject("gkrGlobaleBestellvorschlaegeArtikelliste.SQLOverFill");
            this.listView.SummaryControl = null;
            this.listView.TabIndex = 6;
            this.listView.ToggleWhiteAndGray = false;
            this.listView.TopConstraintForSqlMode = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.VirtualMode = true;
            this.listView.VisibleRows = 60;
            this.listView.SubItemEndEditing += new talteNor.cylatroListViewEx.cylatroSubItemEndEditingEventHandler(this.listView_SubItemEndEditing);
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            this.lblDataCountSummary.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDataCountSummary.Location = new System.Drawing.Point(216, 621);
            this.lblDataCountSummary.Name = "lblDataCountSummary";
            this.lblDataCountSummary.Size = new System.Drawing.Size(637, 23);
            this.lblDataCountSummary.TabIndex = 5;
            this.lblDataCountSummary.Text = "Datens\x00e4tze";
            this.lblDataCountSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.panelFilter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelFilter.BackColor = System.Drawing.SystemColors.Control;
            this.panelFilter.Controls.Add(this.cbxZwischenmengen);
            this.panelFilter.Controls.Add(this.lblFilterVorschau);
            this.panelFilter.Controls.Add(this.cbxFilterVorschau);
            this.panelFilter.Controls.Add(this.btnAnzeigen);
            this.panelFilter.Controls.Add(this.txtWawi);
            this.panelFilter.Controls.Add(this.cbxWawi);
            this.panelFilter.Controls.Add(this.txtDef);
            this.panelFilter.Controls.Add(this.txtName);
            this.panelFilter.Controls.Add(this.gbxFilter);
            this.panelFilter.Location = new System.Drawing.Point(3, 5);
            this.panelFilter.Margin = new System.Windows.Forms.Padding(0);
            this.panelFilter.Name = "panelFilter";
            this.panelFilter.Size = new System.Drawing.Size(850, 157);
            this.panelFilter.TabIndex = 0;
            this.cbxZwischenmengen.AutoSize = true;
            this.cbxZwischenmengen.Location = new System.Drawing.Point(490, 134);
            this.cbxZwischenmengen.Name = "cbxGlobaleBestellvorschlaegeZwischenmengen";
            this.cbxZwischenmengen.Size = new System.Drawing.Size(172, 17);
            this.cbxZwischenmengen.TabIndex = 6;
            this.cbxZwischenmengen.Text = "Bestellvorschl\x00e4ge \x00f6ffnen auf Lager 1";
            this.cbxZwischenmengen.UseVisualStyleBackColor = true;
            this.lblFilterVorschau.AutoSize = true;
            this.lblFilterVorschau.Location = new System.Drawing.Point(2, 135);
            this.lblFilterVorschau.Name = "lblGlobaleBestellvorschlaegeFilterVorschau";
            this.lblFilterVorschau.Size = new System.Drawing.Size(190, 13);
            this.lblFilterVorschau.TabIndex = 5;
            this.lblFilterVorschau.Text = "Lieferanten vorschlagen aus Filter:";
            this.cbxFilterVorschau.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxFilterVorschau.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFilterVorschau.FormattingEnabled = true;
            this.cbxFilterVorschau.ItemHeight = 17;
            this.cbxFilterVorschau.ListViewEx = null;
            this.cbxFilterVorschau.Location = new System.Drawing.Point(194, 130);
            this.cbxFilterVorschau.Name = "cbxGlobaleBestellvorschlaegeFilterVorschau";
            this.cbxFilterVorschau.Size = new System.Drawing.Size(211, 23);
            this.cbxFilterVorschau.TabIndex = 4;
            this.btnAnzeigen.BackColor = System.Drawing.SystemColors.Control;
            this.btnAnzeigen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnAnzeigen.Location = new System.Drawing.Point(668, 49);
            this.btnAnzeigen.Name = "btnGlobaleBestellvorschlaegeAnzeigen";
            this.btnAnzeigen.Size = new System.Drawing.Size(85, 78);
            this.btnAnzeigen.TabIndex = 2;
            this.btnAnzeigen.Text = "Anzeigen";
            this.btnAnzeigen.UseVisualStyleBackColor = true;
            this.btnAnzeigen.Click += new System.EventHandler(this.btnAnzeigen_Click);
            this.txtWawi.BackColor = System.Drawing.Color.White;
            this.txtWawi.CountDecimalPlaces = 0;
            this.txtWawi.ExecuteSQLOnEmptyEnter = false;
            this.txtWawi.Filter = null;
            this.txtWawi.ForeColor = System.Drawing.Color.Gray;
            this.txtWawi.initialValue = "Wawi";
            this.txtWawi.cylatroListViewEx = null;
            this.txtWawi.Location = new System.Drawing.Point(3, 60);
            this.txtWawi.Name = "txtGlobaleBestellvorschlaegeWawi";
            this.txtWawi.Numeric = false;
            this.txtWawi.OnlyThrowBeforeClicked = false;
            this.txtWawi.Required = false;
            this.txtWawi.Size = new System.Drawing.Size(123, 20);
            this.txtWawi.TabIndex = 3;
            this.txtWawi.Text = "Wawi";
            this.txtWawi.UseClearBox = true;
            this.txtWawi.ValidateOnBlur = false;
            this.txtWawi.Validation = privaNix.ValidationType.None;
            this.cbxWawi.AutoSize = true;
            this.cbxWawi.Checked = true;
            this.cbxWawi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxWawi.Enabled = false;
            this.cbxWawi.Location = new System.Drawing.Point(752, 11);
            this.cbxWawi.Name = "cbxGlobaleBestellvorschlaegeWawi";
            this.cbxWawi.Size = new System.Drawing.Size(90, 17);
            this.cbxWawi.TabIndex = 0;
            this.cbxWawi.Text = "Merge Bool1";
            this.cbxWawi.UseVisualStyleBackColor = true;
            this.cbxWawi.Visible = false;
            this.txtDef.BackColor = System.Drawing.Color.White;
            this.txtDef.CountDecimalPlaces = 0;
            this.txtDef.ExecuteSQLOnEmptyEnter = false;
            this.txtDef.Filter = null;
            this.txtDef.ForeColor = System.Drawing.Color.Gray;
            this.txtDef.initialValue = "DEF";
            this.txtDef.cylatroListViewEx = null;
            this.txtDef.Location = new System.Drawing.Point(3, 34);
            this.txtDef.Name = "txtGlobaleBestellvorschlaegeDef";
            this.txtDef.Numeric = false;
            this.txtDef.OnlyThrowBeforeClicked = false;
            this.txtDef.Required = false;
            this.txtDef.Size = new System.Drawing.Size(123, 20);
            this.txtDef.TabIndex = 3;
            this.txtDef.Text = "DEF";
            this.txtDef.UseClearBox = true;
            this.txtDef.ValidateOnBlur = false;
            this.txtDef.Validation = privaNix.ValidationType.None;
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.CountDecimalPlaces = 0;
            this.txtName.ExecuteSQLOnEmptyEnter = false;
            this.txtName.Filter = null;
            this.txtName.ForeColor = System.Drawing.Color.Gray;
            this.txtName.initialValue = "(Kein Name)";
            this.txtName.cylatroListViewEx = null;
            this.txtName.Location = new System.Drawing.Point(3, 8);
            this.txtName.Name = "txtGlobaleBestellvorschlaegeName";
            this.txtName.Numeric = false;
            this.txtName.OnlyThrowBeforeClicked = false;
            this.txtName.Required = false;
            this.txtName.Size = new System.Drawing.Size(123, 20);
            this.txtName.TabIndex = 3;
            this.txtName.Text = "(Kein Name)";
            this.txtName.UseClearBox = true;
            this.txtName.ValidateOnBlur = false;
            this.txtName.Validation = privaNix.ValidationType.None;
            this.gbxFilter.Controls.Add(this.cbxTage);
            this.gbxFilter.Controls.Add(this.cbxAuffuellen);
            this.gbxFilter.Controls.Add(this.cbxInAuftragssuche);
            this.gbxFilter.Controls.Add(this.gbxVerkaeufe);
            this.gbxFilter.Controls.Add(this.cbxVerkaeufe);
            this.gbxFilter.Controls.Add(this.cbxBerechnung);
            this.gbxFilter.Location = new System.Drawing.Point(132, 3);
            this.gbxFilter.Name = "gbxGlobaleBestellvorschlaegeFilter";
            this.gbxFilter.Size = new System.Drawing.Size(530, 124);
            this.gbxFilter.TabIndex = 1;
            this.gbxFilter.TabStop = false;
            this.gbxFilter.Text = "Verschiedene Optionen:";
            this.cbxTage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxTage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTage.FormattingEnabled = true;
            this.cbxTage.ItemHeight = 17;
            this.cbxTage.ListViewEx = null;
            this.cbxTage.Location = new System.Drawing.Point(6, 80);
            this.cbxTage.Name = "cbxGlobaleBestellvorschlaegeTage";
            this.cbxTage.Size = new System.Drawing.Size(193, 23);
            this.cbxTage.TabIndex = 5;
            this.cbxAuffuellen.AutoSize = true;
            this.cbxAuffuellen.Location = new System.Drawing.Point(6, 18);
            this.cbxAuffuellen.Name = "cbxGlobaleBestellvorschlaegeAuffuellen";
            this.cbxAuffuellen.Size = new System.Drawing.Size(129, 17);
            this.cbxAuffuellen.TabIndex = 3;
            this.cbxAuffuellen.Text = "Nach oben auff\x00fcllen";
            this.cbxAuffuellen.UseVisualStyleBackColor = true;
            this.cbxInAuftragssuche.AutoSize = true;
            this.cbxInAuftragssuche.Location = new System.Drawing.Point(6, 57);
            this.cbxInAuftragssuche.Name = "cbxGlobaleBestellvorschlaegeInAuftragssuche";
            this.cbxInAuftragssuche.Size = new System.Drawing.Size(184, 17);
            this.cbxInAuftragssuche.TabIndex = 2;
            this.cbxInAuftragssuche.Text = "Auftr\x00e4ge in der Auftragssuche suchen";
            this.cbxInAuftragssuche.UseVisualStyleBackColor = true;
            this.gbxVerkaeufe.BackColor = System.Drawing.Color.Transparent;
            this.gbxVerkaeufe.Controls.Add(this.btnEinstellungen);
            this.gbxVerkaeufe.Controls.Add(this.lblAnzahlTage);
            this.gbxVerkaeufe.Controls.Add(this.lblMinVorschlag);
            this.gbxVerkaeufe.Controls.Add(this.txtTage2);
            this.gbxVerkaeufe.Controls.Add(this.txtTage1);
            this.gbxVerkaeufe.Controls.Add(this.lblTage1);
            this.gbxVerkaeufe.Controls.Add(this.lblTage0);
            this.gbxVerkaeufe.Controls.Add(this.lblZeitraum);
            this.gbxVerkaeufe.Location = new System.Drawing.Point(205, 41);
            this.gbxVerkaeufe.Name = "gmxGlobaleBestellvorschlaegeVerkaeufe";
            this.gbxVerkaeufe.Size = new System.Drawing.Size(325, 83);
            this.gbxVerkaeufe.TabIndex = 1;
            this.gbxVerkaeufe.TabStop = false;
            this.gbxVerkaeufe.Text = "Verkaufs-Zeitraum: (0 Tage)";
            this.btnEinstellungen.Location = new System.Drawing.Point(294, 13);
            this.btnEinstellungen.Name = "btnEinstellungenBestellvorschlaege";
            this.btnEinstellungen.Size = new System.Drawing.Size(25, 23);
            this.btnEinstellungen.TabIndex = 5;
            this.btnEinstellungen.Text = "...";
            this.btnEinstellungen.UseVisualStyleBackColor = true;
            this.btnEinstellungen.Click += new System.EventHandler(this.btnEinstellungen_Click);
            this.lblAnzahlTage.AutoSize = true;
            this.lblAnzahlTage.Location = new System.Drawing.Point(226, 61);
            this.lblAnzahlTage.Name = "lblGlobaleBestellvorschlaegeVerkaeufeTage";
            this.lblAnzahlTage.Size = new System.Drawing.Size(67, 13);
            this.lblAnzahlTage.TabIndex = 4;
            this.lblAnzahlTage.Text = "Anzahl Tage:";
            this.lblMinVorschlag.AutoSize = true;
            this.lblMinVorschlag.Location = new System.Drawing.Point(37, 61);
            this.lblMinVorschlag.Name = "lblGlobaleBestellvorschlaegeVerkaeufeTage2";
            this.lblMinVorschlag.Size = new System.Drawing.Size(110, 13);
            this.lblMinVorschlag.TabIndex = 3;
            this.lblMinVorschlag.Text = "Min Vorschlag-Menge";
            this.txtTage2.Location = new System.Drawing.Point(153, 58);
            this.txtTage2.Name = "txtGlobaleBestellvorschlaegeVerkaeufeTage2";
            this.txtTage2.Size = new System.Drawing.Size(67, 20);
            this.txtTage2.TabIndex = 2;
            this.txtTage2.Text = "30";
            this.txtTage1.Location = new System.Drawing.Point(153, 35);
            this.txtTage1.Name = "txtGlobaleBestellvorschlaegeVerkaeufeTage1";
            this.txtTage1.Size = new System.Drawing.Size(67, 20);
            this.txtTage1.TabIndex = 1;
            this.txtTage1.Text = "0";
            this.lblTage1.AutoSize = true;
            this.lblTage1.Location = new System.Drawing.Point(226, 38);
            this.lblTage1.Name = "lblGlobaleBestellvorschlaegeVerkaeufeTage1";
            this.lblTage1.Size = new System.Drawing.Size(92, 13);
            this.lblTage1.TabIndex = 0;
            this.lblTage1.Text = "Tage Durchschnitt";
            this.lblTage0.AutoSize = true;
            this.lblTage0.Location = new System.Drawing.Point(41, 38);
            this.lblTage0.Name = "lblGlobaleBestellvorschlaegeVerkaeufeTage0";
            this.lblTage0.Size = new System.Drawing.Size(106, 13);
            this.lblTage0.TabIndex = 0;
            this.lblTage0.Text = "Tage im Zeitraum:";
            this.lblZeitraum.AutoSize = true;
            this.lblZeitraum.Location = new System.Drawing.Point(6, 19);
            this.lblZeitraum.Name = "lblGlobaleBestellvorschlaegeVerkaeufeZeitlich";
            this.lblZeitraum.Size = new System.Drawing.Size(198, 13);
            this.lblZeitraum.TabIndex = 0;
            this.lblZeitraum.Text = "Von {0} bis {1} vergangene Tage gerechnet";
            this.cbxVerkaeufe.AutoSize = true;
            this.cbxVerkaeufe.Location = new System.Drawing.Point(214, 18);
            this.cbxVerkaeufe.Name = "cbxGlobaleBestellvorschlaegeVerkaeufe";
            this.cbxVerkaeufe.Size = new System.Drawing.Size(111, 17);
            this.cbxVerkaeufe.TabIndex = 0;
            this.cbxVerkaeufe.Text = "Merge Bool0";
            this.cbxVerkaeufe.UseVisualStyleBackColor = true;
            this.cbxVerkaeufe.CheckedChanged += new System.EventHandler(this.Optionen_CheckedChanged);
            this.cbxBerechnung.AutoSize = true;
            this.cbxBerechnung.Location = new System.Drawing.Point(6, 37);
            this.cbxBerechnung.Name = "cbxGlobaleBestellvorschlaegeBerechnung";
            this.cbxBerechnung.Size = new System.Drawing.Size(178, 17);
            this.cbxBerechnung.TabIndex = 0;
            this.cbxBerechnung.Text = "Berechnung ausgehend vom Tag";
            this.cbxBerechnung.UseVisualStyleBackColor = true;
            this.cbxBerechnung.CheckedChanged += new System.EventHandler(this.Optionen_CheckedChanged);
            this.btnOnlineHilfe.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnOnlineHilfe.BackColor = System.Drawing.SystemColors.Control;
            this.btnOnlineHilfe.FlatAppearance.BorderSize = 0;
            this.btnOnlineHilfe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnlineHilfe.Image = ((System.Drawing.Image)(resources.GetObject("btnOnlineHilfe.Image")));
            this.btnOnlineHilfe.Location = new System.Drawing.Point(3, 621);
            this.btnOnlineHilfe.Name = "btnOnlineHilfe";
            this.btnOnlineHilfe.Size = new System.Drawing.Size(23, 23);
            this.btnOnlineHilfe.TabIndex = 2;
            this.btnOnlineHilfe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOnlineHilfe.UseVisualStyleBackColor = true;
            this.btnOnlineHilfe.Click += new System.EventHandler(this.btnOnlineHilfe_Click);
            this.splitMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBestellen});
            this.splitMenu.Name = "SplitMenu";
            this.splitMenu.Size = new System.Drawing.Size(249, 26);
            this.splitMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.splitMenu_ItemClicked);
            this.tsbBestellen.Name = "tsb_bestellen";
            this.tsbBestellen.Size = new System.Drawing.Size(248, 22);
            this.tsbBestellen.Text = "Ausgew\x00e4hlte Artikel bestellen";
            this.btnAlleAusgeben.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAlleAusgeben.AutoSize = true;
            this.btnAlleAusgeben.ContextMenuStrip = this.splitMenu;
            this.btnAlleAusgeben.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAlleAusgeben.ImageKey = "uparrow.png";
            this.btnAlleAusgeben.Location = new System.Drawing.Point(35, 621);
            this.btnAlleAusgeben.Name = "btnAlleBestellvorschlagsArtikelAusgeben";
            this.btnAlleAusgeben.Size = new System.Drawing.Size(169, 23);
            this.btnAlleAusgeben.SplitMenuStrip = this.splitMenu;
            this.btnAlleAusgeben.TabIndex = 9;
            this.btnAlleAusgeben.Text = "Alle Bestellvorschlagsartikel ausgeben";
            this.btnAlleAusgeben.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAlleAusgeben.UseVisualStyleBackColor = true;
            this.btnAlleAusgeben.Click += new System.EventHandler(this.btnAlleAusgeben_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(857, 649);
            base.Controls.Add(this.listView);
            base.Controls.Add(this.lblDataCountSummary);
            base.Controls.Add(this.panelFilter);
            base.Controls.Add(this.btnOnlineHilfe);
            base.Controls.Add(this.btnAlleAusgeben);
            base.Name = "WarenLagerBestellVorschlaege";
            this.Text = "Bestellvorschlä_ge";
            this.contextMenuStrip.ResumeLayout(false);
            this.panelFilter.ResumeLayout(false);
            this.panelFilter.PerformLayout();
            this.gbxFilter.ResumeLayout(false);
            this.gbxFilter.PerformLayout();
            this.gbxVerkaeufe.ResumeLayout(false);
            this.gbxVerkaeufe.PerformLayout();
            this.splitMenu.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
