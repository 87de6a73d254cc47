/*
 * Reads two log tables into a two-tab window: the Amazon tab is reloaded by Laden whenever either
 * filter box changes, while the eBay tab is filled once in the constructor and never refreshed.
 * Both filter boxes put an "all" entry at index 0 and then the distinct non-empty values from the
 * database, and Laden treats index 0 as no filter. Each list row keeps its long text in its Tag,
 * and selecting exactly one row copies that text into the box below the list. The constructor
 * fills the filters and sets their index before attaching the change handlers, then calls Laden
 * once itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Amazon.Resources;
using prireTec;

namespace melveFen.Forms.Amazon
{
    /// <summary>
    /// The Amazon and eBay log book of the marketplace window (written from its texts in <see cref="AmazonResources" />,
    /// the keys <c>fLogbuch_*</c>): the Amazon tab lists the entries of the Amazon log book (pf_logbuch, what the Amazon
    /// calls write through <c>dbPf_logbuch.doLog</c>) with their account, newest first, narrowed by account and category
    /// (values as parameters); a chosen entry shows its details. Its button opens the log of the automatic price
    /// adjustment (the first commit's <see cref="PreiskalkulationLogbuch" />). The eBay tab lists the entries of the eBay log
    /// book (ebay_logbuch, what the eBay calls write through <c>cylatroEbay_logbuch.doLog</c>) with their account, newest
    /// first; a chosen entry shows its text.
    /// </summary>
    public class fLogbuch : Form
    {
        /// <summary>The entries shown at most.</summary>
        private const int MaxEintraege = 1000;

        private readonly TabControl tcLogbuch = new TabControl { Dock = DockStyle.Fill };
        private readonly TabPage tpAmazon = new TabPage();
        private readonly TabPage tpEbay = new TabPage();
        /// <summary>
        /// DropDownList limits the box to the listed values, so SelectedItem is always either the
        /// "all" entry or a name read from pf_user.
        /// </summary>
        private readonly ComboBox cbAccount = new ComboBox { Name = "cbAccount", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly ComboBox cbKategorie = new ComboBox { Name = "cbKategorie", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly ListView lvLogbuch = new ListView { Name = "lvLogbuch", View = View.Details, FullRowSelect = true, MultiSelect = false, Dock = DockStyle.Fill };
        /// <summary>
        /// Unlike the Amazon list, this list allows several rows to be selected; the details
        /// handler then shows nothing, because it needs exactly one selected row.
        /// </summary>
        private readonly ListView lvLogbuchEbay = new ListView { Name = "lvLogbuchEbay", View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
        private readonly TextBox tbDetails = new TextBox { Name = "tbDetails", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Bottom, Height = 90 };
        private readonly TextBox tbDetailsEbay = new TextBox { Name = "tbDetailsEbay", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Bottom, Height = 90 };
        private readonly Button btnPreisanpassung = new Button { Name = "btnPreisanpassung", AutoSize = true };
        private readonly Button btnSchliessen = new Button { Name = "btnSchliessen", AutoSize = true, DialogResult = DialogResult.Cancel };

        public fLogbuch()
        {
            InitializeComponent();
            InitializeLocalizations();

            // The "all" entry must stay first, because Laden treats index 0 as no condition and
            // any higher index as a real value.
            cbAccount.Items.Add(AmazonResources.fLogbuch_FilterComboBoxItem_Alle_Accounts);
            cbAccount.Items.AddRange(Werte("SELECT pf_user.cName FROM dbo.pf_user ORDER BY pf_user.cName"));
            cbKategorie.Items.Add(AmazonResources.fLogbuch_FilterComboBoxItem_Alle_Kategorien);
            cbKategorie.Items.AddRange(Werte("SELECT DISTINCT pf_logbuch.cBereich FROM dbo.pf_logbuch ORDER BY pf_logbuch.cBereich"));
            // These indexes are set before the handlers below are attached, so no reload runs
            // here; the explicit Laden call after the handlers does the first load.
            cbAccount.SelectedIndex = 0;
            cbKategorie.SelectedIndex = 0;
            cbAccount.SelectedIndexChanged += (sender, e) => Laden();
            cbKategorie.SelectedIndexChanged += (sender, e) => Laden();
            lvLogbuch.SelectedIndexChanged += (sender, e) =>
                tbDetails.Text = lvLogbuch.SelectedItems.Count == 1 ? (string)lvLogbuch.SelectedItems[0].Tag : string.Empty;
            btnPreisanpassung.Click += (sender, e) =>
            {
                // The dialog is disposed when ShowDialog returns, because a form shown modally is
                // only hidden when it closes, not disposed.
                using (var logbuch = new PreiskalkulationLogbuch())
                {
                    logbuch.ShowDialog(this);
                }
            };
            lvLogbuchEbay.SelectedIndexChanged += (sender, e) =>
                tbDetailsEbay.Text = lvLogbuchEbay.SelectedItems.Count == 1 ? (string)lvLogbuchEbay.SelectedItems[0].Tag : string.Empty;
            Laden();
            // TOP takes the constant MaxEintraege, not user input; kLogbuch breaks ties between
            // entries with the same date, and a missing date shows as an empty cell.
            foreach (DataRow zeile in DB.getDataRows($"SELECT TOP {MaxEintraege} ebay_logbuch.dDatum, ebay_user.Name, ebay_logbuch.cTitel, ebay_logbuch.cText"
                                                     + " FROM dbo.ebay_logbuch LEFT JOIN dbo.ebay_user ON ebay_user.kEbayuser = ebay_logbuch.kEbayUser"
                                                     + " ORDER BY ebay_logbuch.dDatum DESC, ebay_logbuch.kLogbuch DESC").Rows)
            {
                lvLogbuchEbay.Items.Add(new ListViewItem(new[]
                {
                    zeile.IsNull("dDatum") ? string.Empty : Convert.ToDateTime(zeile["dDatum"]).ToString("g"), Convert.ToString(zeile["Name"]), Convert.ToString(zeile["cTitel"])
                }) { Tag = Convert.ToString(zeile["cText"]) });
            }
        }

        /// <summary>Reads the Amazon entries of the chosen account and category, newest first.</summary>
        private void Laden()
        {
            // Each condition and its parameter are added together, so the two lists always match.
            // For example, picking an account and leaving the category on "all" gives one
            // condition, "WHERE pf_user.cName = @cAccount", and one parameter.
            var bedingungen = new List<string>();
            var parameter = new List<pelriTix>();
            if (cbAccount.SelectedIndex > 0)
            {
                parameter.Add(new pelriTix("@cAccount", (string)cbAccount.SelectedItem));
                bedingungen.Add("pf_user.cName = @cAccount");
            }
            if (cbKategorie.SelectedIndex > 0)
            {
                parameter.Add(new pelriTix("@cBereich", (string)cbKategorie.SelectedItem));
                bedingungen.Add("pf_logbuch.cBereich = @cBereich");
            }

            // The LEFT JOIN keeps entries whose user row is missing, with an empty account cell.
            // Such entries drop out as soon as an account filter is set, because their cName is
            // NULL.
            var eintraege = DB.getDataRows($"SELECT TOP {MaxEintraege} pf_logbuch.kLogbuch, pf_logbuch.dErstellt, pf_user.cName, pf_logbuch.cBereich, pf_logbuch.cText, pf_logbuch.cDetails"
                                           + " FROM dbo.pf_logbuch LEFT JOIN dbo.pf_user ON pf_user.kUser = pf_logbuch.kUser"
                                           + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                                           + " ORDER BY pf_logbuch.dErstellt DESC, pf_logbuch.kLogbuch DESC", parameter.ToArray());
            // BeginUpdate stops the list from redrawing while up to MaxEintraege rows are added;
            // EndUpdate must follow, or the list stays frozen.
            lvLogbuch.BeginUpdate();
            lvLogbuch.Items.Clear();
            foreach (DataRow zeile in eintraege.Rows)
            {
                lvLogbuch.Items.Add(new ListViewItem(new[]
                {
                    Convert.ToString(zeile["kLogbuch"]), zeile.IsNull("dErstellt") ? string.Empty : Convert.ToDateTime(zeile["dErstellt"]).ToString("g"),
                    Convert.ToString(zeile["cName"]), Convert.ToString(zeile["cBereich"]), Convert.ToString(zeile["cText"])
                }) { Tag = Convert.ToString(zeile["cDetails"]) });
            }
            lvLogbuch.EndUpdate();
            // The rebuilt list has no selection, so text left from an earlier row is cleared.
            tbDetails.Text = string.Empty;
        }

        /// <summary>
        /// Takes the first column of each row as text and drops empty values, which includes NULL
        /// because Convert.ToString turns DBNull into an empty string. The Cast to object gives the
        /// object array that AddRange expects.
        /// </summary>
        private static object[] Werte(string sql) =>
            DB.getDataRows(sql).Rows.Cast<DataRow>().Select(zeile => Convert.ToString(zeile[0])).Where(wert => wert.Length > 0).Cast<object>().ToArray();

        private void InitializeLocalizations()
        {
            Text = AmazonResources.fLogbuch_Form_Text;
            tpAmazon.Text = AmazonResources.fLogbuch_TabPage_Amazon;
            tpEbay.Text = AmazonResources.fLogbuch_TabPage_Ebay;
            btnPreisanpassung.Text = AmazonResources.fLogbuch_Button_Logbuch_Automatische_Preisanpassung;
            btnSchliessen.Text = AmazonResources.fLogbuch_Button_Schliessen;
            // The header order must match the order of the subitems built in Laden: id, date,
            // account, category, subject.
            foreach (var spalte in new[]
                     {
                         AmazonResources.fLogbuch_ListViewHeader_LogID, AmazonResources.fLogbuch_ListViewHeader_Datum, AmazonResources.fLogbuch_ListViewHeader_Account,
                         AmazonResources.fLogbuch_ListViewHeader_Kategorie, AmazonResources.fLogbuch_ListViewHeader_Betreff
                     })
            {
                lvLogbuch.Columns.Add(spalte, 140);
            }
            // These headers match the three cells added per eBay row: date, user name and title.
            foreach (var spalte in new[] { AmazonResources.fLogbuch_ListViewHeader_Datum, AmazonResources.fLogbuch_ListViewHeader_Account, AmazonResources.fLogbuch_ListViewHeader_Betreff })
            {
                lvLogbuchEbay.Columns.Add(spalte, 180);
            }
        }

        /// <summary>
        /// Docking follows the reverse of the add order. The Fill control is added first, so it is
        /// docked last and takes the space that the top and bottom panels leave.
        /// </summary>
        private void InitializeComponent()
        {
            StartPosition = FormStartPosition.CenterParent;
            Width = 900;
            Height = 550;
            var filter = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            filter.Controls.Add(cbAccount);
            filter.Controls.Add(cbKategorie);
            tpAmazon.Controls.Add(lvLogbuch);
            tpAmazon.Controls.Add(tbDetails);
            tpAmazon.Controls.Add(filter);
            tpEbay.Controls.Add(lvLogbuchEbay);
            tpEbay.Controls.Add(tbDetailsEbay);
            tcLogbuch.TabPages.Add(tpAmazon);
            tcLogbuch.TabPages.Add(tpEbay);
            var knoepfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            knoepfe.Controls.Add(btnSchliessen);
            knoepfe.Controls.Add(btnPreisanpassung);
            CancelButton = btnSchliessen;
            Controls.Add(tcLogbuch);
            Controls.Add(knoepfe);
        }
    }
}
