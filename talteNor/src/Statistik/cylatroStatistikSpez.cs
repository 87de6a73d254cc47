/*
 * Draws one statistics chart for a single key by rewriting the SQL of a stored template and
 * handing the result to a cylatroChart. The StatistikVorlage setter does most of the work: it
 * copies the chosen template, rewrites its SQL through getReplacedSQL and the placeholder
 * replacements, using the current type, period and gross options, and sets it on the chart. It
 * then updates the no-data label, the export buttons and the template menu. Any change of cbTyp,
 * cbTime or cbBrutto, and each template menu click, assigns the property again so the setter
 * reruns. StatistikTyp and ReplaceWith are read only during that rewrite, so changing them affects
 * the chart only from the next assignment.
 */
#region Imports
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using prireTec.classes.solsaTec;
using privaNix;
using talteNor.Amazon;
#endregion

namespace talteNor.Statistik
{
    [ToolboxItem(false)]
    public partial class cylatroStatistikSpez : UserControl
    {
        #region Events

        /// <summary>
        /// Raised at the end of every StatistikVorlage assignment, including refreshes and
        /// assignments of null.
        /// </summary>
        public event StatikVorlageChangedEventHandler StatistikVorlageChanged;

        #endregion

        #region SQLFormel

        /// <summary>
        /// Net sales: fVKNetto × nAnzahl × (1 − fRabatt/100), divided by the order's fFaktor
        /// (default 1). For example, 10 × 3 × 0.9 = 27 with fFaktor 1. #MWST# becomes the gross
        /// multiplier or nothing, so with fMwSt 19 the result is 27 × 1.19 = 32.13.
        /// </summary>
        private string cFormelVerkaufBetrag = "SUM( (((ISNULL(tbestellpos.fVKNetto, 0.0) * ISNULL(tbestellpos.nAnzahl, 0.0) * (1 - (ISNULL(tbestellpos.fRabatt, 0)) / 100)) / ISNULL(tbestellung.fFaktor, 1.0)) #MWST#))";
        /// <summary>
        /// Sales minus purchase cost. A missing fEKNetto falls back to fVKNetto, so an undiscounted
        /// position without a purchase price adds 0 (10 × 3 − 10 × 3). It has no #MWST#
        /// placeholder, so it is always net.
        /// </summary>
        private string cFormelVerkauf_BetragMinusEK = "SUM(((ISNULL(tbestellpos.fVKNetto, 0.0) * ISNULL(tbestellpos.nAnzahl, 0.0) * (1 - (ISNULL(tbestellpos.fRabatt, 0)) / 100) - (ISNULL(tbestellpos.fEKNetto, ISNULL(tbestellpos.fVKNetto, 0.0)) * ISNULL(tbestellpos.nAnzahl, 0.0))) / ISNULL(tbestellung.fFaktor, 1.0)))";
        private string cFormelMenge = "SUM(tbestellpos.nAnzahl)";
        /// <summary>
        /// Counts each order once, however many positions it joins to.
        /// </summary>
        private string cFormelAnzahl = "COUNT(DISTINCT tBestellung.kBestellung)";
        private string cFormelLieferantenBestellungAnzahl = "COUNT(DISTINCT tLieferantenBestellung.kLieferantenBestellung)";
        private string cFormelLieferantenBestellungAufwand = "SUM(((ISNULL(tLieferantenBestellungPos.fEKNetto, 0.0) * ISNULL(tLieferantenBestellungPos.fMenge, 0.0)) / ISNULL(tLieferantenBestellung.fFaktor, 1.0)))";

        #endregion

        #region Variables

        /// <summary>
        /// Shares pnChart with the chart, both docked to fill; the setter shows exactly one of
        /// them.
        /// </summary>
        System.Windows.Forms.Label lblNoItemsFound = new Label();
        /// <summary>
        /// Filled lazily on the first StatistikVorlage assignment, with one item per template.
        /// </summary>
        ContextMenuStrip oCmsVorlagenAuswahl = new ContextMenuStrip();
        /// <summary>
        /// Key value that is appended to the added WHERE clause and replaces #REPLACEWITH# in the
        /// template SQL.
        /// </summary>
        private string cReplaceWith = "";
        private cylatroStatistikvorlageList lStatistikVorlagen;
        /// <summary>
        /// The template as assigned by the caller, kept unmodified; oChartVorlage holds the
        /// rewritten copy given to the chart.
        /// </summary>
        private cylatroStatistikvorlage oStatistikVorlage;
        private cylatroStatistikvorlage oChartVorlage;
        private bool bShowLieferantenTypen = false;
        private bool bHideLegend = false;
        private cylatroChart oChart;
        private System.Windows.Forms.Cursor oDefaultCursor;
        private StatistikTyp nStatistikTyp;

        #endregion

        #region SQLHelperFunctions

        private string getReplacedSQL(string cSQL)
        {
            // Extra JOIN text for the join marker.
            string cFrom = "";
            // Extra filter text for the where marker.
            string cWhere = "";
            string cNewSQL = cSQL;

            // Rewriting only happens when the join marker is present. Otherwise both markers are
            // still removed at the end, because cFrom and cWhere stay empty. When it is present,
            // the formula and series marker pairs must be present as well, since Substring is
            // called with their positions.
            if (cNewSQL.IndexOf("/*#REPLACEWITHJOIN#*/") >= 0)
            {
                // Cuts everything from FORMELBEGINN through the end of FORMELENDE, both markers
                // included, and leaves #FORMEL# for the setter to fill with the chosen aggregate.
                cNewSQL =
                    cNewSQL.Replace(
                        cNewSQL.Substring(
                            cNewSQL.IndexOf("/*#FORMELBEGINN#*/"),
                            (cNewSQL.IndexOf("/*#FORMELENDE#*/") - cNewSQL.IndexOf("/*#FORMELBEGINN#*/")) +
                            "/*#FORMELENDE#*/".Length), "#FORMEL#");

                // The series block is replaced in the same way, so the series name comes from
                // #TYP#, which the setter fills with the type text.
                cNewSQL =
                   cNewSQL.Replace(
                       cNewSQL.Substring(
                           cNewSQL.IndexOf("/*#SERIESBEGINN#*/"),
                           (cNewSQL.IndexOf("/*#SERIESENDE#*/") - cNewSQL.IndexOf("/*#SERIESBEGINN#*/")) +
                           "/*#SERIESENDE#*/".Length),
                           "ISNULL('#TYP#', '') AS Series");

                // Chooses AND if "where" occurs anywhere in the rewritten text, ignoring case, and
                // WHERE otherwise.
                cWhere += (cNewSQL.ToLower().IndexOf("where") >= 0 ? " AND " : " WHERE ");

                switch (StatistikTyp)
                {
                    case talteNor.Statistik.StatistikTyp.Artikelstatistik:

                        // The JOIN is added only if the table name does not already appear. This
                        // test is case-sensitive, unlike the word-boundary regex used for
                        // suppliers below.
                        if (cNewSQL.IndexOf("tbestellpos") < 0)
                        {
                            cFrom += "JOIN tbestellpos ON tbestellung.kBestellung = tbestellpos.tBestellung_kBestellung \r\n";
                        }

                        cWhere += "tbestellpos.tArtikel_kArtikel = " + cReplaceWith;

                        break;

                    case talteNor.Statistik.StatistikTyp.Kundenstatistik:
                        if (cNewSQL.IndexOf("tbestellung") < 0)
                        {
                            cFrom += "JOIN tbestellung ON tbestellpos.tBestellung_kBestellung = tbestellung.kBestellung \r\n";
                        }

                        cWhere += "tbestellung.tKunde_kKunde = " + cReplaceWith;
                        break;

                    case talteNor.Statistik.StatistikTyp.Lieferantenstatistik:
                        if (!Regex.IsMatch(cNewSQL, @"\btLieferantenBestellung\b"))
                        {
                            cFrom += "JOIN tLieferantenBestellung ON tLieferantenBestellungPos.kLieferantenBestellung = tLieferantenBestellung.kLieferantenBestellung \r\n";
                        }

                        cWhere += "tLieferantenBestellung.kLieferant = " + cReplaceWith;
                        break;
                }
            }

            // Both markers are replaced even when they are empty, so no marker text ever reaches
            // the SQL.
            return cNewSQL.Replace("/*#REPLACEWITHJOIN#*/", cFrom).Replace("/*#REPLACEWITHWHERE#*/", cWhere);
        }

        #endregion

        #region Constructors

        public cylatroStatistikSpez()
        {
            InitializeComponent();
            // The chart is created in code rather than in the designer and docked into pnChart
            // together with lblNoItemsFound.
            oChart = new cylatroChart(true);
            this.pnChart.Controls.Add(oChart);

            lblNoItemsFound.Dock = oChart.Dock = DockStyle.Fill;

            cylatroStatistikauswertungstyp oStatAuswertung = new cylatroStatistikauswertungstyp(0);

            foreach (
                cylatroStatistikControlItem oItem in oStatAuswertung.StatistikControlItemTimes)
            {
                // The "Benutzerdefiniert" entry is skipped, so cbTime indexes refer to this
                // filtered list.
                if(oItem.cName != "Benutzerdefiniert")
                    this.cbTime.Items.Add(oItem);
            }

            this.cbTyp.Items.Add("Verkauf (netto) / Gewinn");
            this.cbTyp.Items.Add("Verkauf_Betrag");
            this.cbTyp.Items.Add("Gewinn");
            this.cbTyp.Items.Add("Anzahl Bestellungen");
            this.cbTyp.Items.Add("Menge");
            // These selections are set before the SelectedIndexChanged handlers are attached at
            // the end, so they trigger no refresh. No template is assigned yet at this point.
            cbTyp.SelectedIndex = 1;
            this.pnBrutto.Visible = true;
            cbTime.SelectedIndex = 6;
            lblNoItemsFound.Text = "Für die von Ihnen getroffene Auswahl (z.B. Zeitraum) stehen keine Daten zur Verfügung.";
            lblNoItemsFound.TextAlign = ContentAlignment.MiddleCenter;
            lblNoItemsFound.Visible = false;
            lblNoItemsFound.Font = new System.Drawing.Font("Arial", 30F);
            this.btnVorlageAuswaehlen.ContextMenuStrip = oCmsVorlagenAuswahl;
            this.pnChart.Controls.Add(lblNoItemsFound);
            oChart.ShowShortLegend = true;
            this.cbTyp.SelectedIndexChanged += new EventHandler(cbTyp_SelectedIndexChanged);
            this.cbTime.SelectedIndexChanged += new EventHandler(cbTime_SelectedIndexChanged);
            cbBrutto.CheckedChanged += new EventHandler(cbBrutto_CheckedChanged);
        }

        /// <summary>
        /// this() runs first, so the key is stored only after the controls are built; it takes
        /// effect at the first template assignment.
        /// </summary>
        public cylatroStatistikSpez(string cReplaceWith)
            : this()
        {
            this.cReplaceWith = cReplaceWith;
        }

        #endregion

        #region Methods

        private void refreshVorlage()
        {
            // Assigning the property to itself reruns the setter with the current combo and
            // checkbox values. This is how every option change rebuilds the chart.
            StatistikVorlage = StatistikVorlage;
        }
        #endregion

        #region EventHandlers

        private void btnVollbild_Click(object sender, EventArgs e)
        {
            // Shows a wait cursor while the maximized chart window opens, then puts back the
            // previous cursor.
            this.oDefaultCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            oChart.MaximizedChartForm.Show();
            System.Windows.Forms.Cursor.Current = this.oDefaultCursor;
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // The save button passes false and the print button passes true to the same export
            // call.
            oChart.exportChart(false);
        }

        private void btnDrucken_Click(object sender, EventArgs e)
        {
            oChart.exportChart(true);
        }
        #endregion

        private void cbTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            refreshVorlage();
        }

        private void cbBrutto_CheckedChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            refreshVorlage();
        }

        #region Properties

        public cylatroStatistikvorlageList StatistikVorlagen
        {
            get
            {
                // Created on first read, so the menu build in the setter always has a list to
                // iterate.
                if (this.lStatistikVorlagen == null)
                {
                    this.lStatistikVorlagen = new cylatroStatistikvorlageList();
                }
                return lStatistikVorlagen;
            }
        }

        private void CmsVorlagenAuswahlItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Each menu item's Tag holds its template, set when the menu is built in the setter.
            this.StatistikVorlage = (cylatroStatistikvorlage)((ToolStripItem)sender).Tag;
        }

        public cylatroStatistikvorlage StatistikVorlage
        {
            get
            {
                return this.oStatistikVorlage;
            }
            set
            {
                cylatroStatistikvorlage oVorlage = null;
                string cFormel = "";
                int i;

                if (value != null)
                {
                    // Works on a fresh copy loaded by key, so the caller's template and its SQL
                    // are never changed by the replacements below.
                    oVorlage = new cylatroStatistikvorlage(value.kStatistikVorlage);

                    // Picks the aggregate for #FORMEL# by the displayed type text. The combined
                    // type uses the sales formula here, and its profit series is added separately
                    // below.
                    switch (this.cbTyp.Text)
                    {
                        case "Verkauf (netto) / Gewinn":
                        case "Verkauf_Betrag":
                            cFormel = cFormelVerkaufBetrag;
                            break;
                        case "Gewinn":
                            cFormel = cFormelVerkauf_BetragMinusEK;
                            break;
                        case "Anzahl Bestellungen":
                            if (ShowLieferantenTypen)
                            {
                                cFormel = cFormelLieferantenBestellungAnzahl;
                            }
                            else
                            {
                                cFormel = cFormelAnzahl;
                            }
                            break;
                        case "Menge":
                            cFormel = cFormelMenge;
                            break;
                        case "Aufwand":
                            cFormel = cFormelLieferantenBestellungAufwand;
                            break;
                           
                    }

                    // The order matters: getReplacedSQL must run first, because it inserts the
                    // #TYP# and #FORMEL# placeholders that the later Replace calls fill. The gross
                    // multiplier is used only when the checkbox is both checked and visible.
                    oVorlage.cSQL =
                        getReplacedSQL(oVorlage.cSQL)
                        .Replace("#TYP#", this.cbTyp.Text == "Verkauf (netto) / Gewinn" ? "Verkauf_Betrag" : this.cbTyp.Text)
                        .Replace("#REPLACEWITH#", cReplaceWith)
                        .Replace("#FORMEL#", cFormel)
                        .Replace("#MWST#", cbBrutto.Checked && pnBrutto.Visible ? "* (1 + (ISNULL(tbestellpos.fMwSt, 0.0) / 100))" : "")
                        .Replace("#MWSTGUTSCHRIFT#", cbBrutto.Checked && pnBrutto.Visible ? "* (1 + (ISNULL(tgutschriftpos.fMwSt, 0.0) / 100))" : "");
                    // The title is extended with the period and, when the gross panel is shown,
                    // with " - Brutto" or " - Netto".
                    oVorlage.cName +=  " (" + this.cbTime.Text + ")" + (ShowBruttoCheckBox ? (cbBrutto.Checked ? " - Brutto" : " - Netto") : "");
                    oVorlage.cZeitraum = this.cbTime.Text;
                }

                // A null value clears the chart, and the rest of the setter then shows the no-data
                // label.
                oChart.Vorlage = oChartVorlage = oVorlage;

                // The combined type adds a second series, "Gewinn (DB1)", from the profit formula.
                // Its MWST placeholders are emptied, so it is always net.
                if (this.cbTyp.Text == "Verkauf (netto) / Gewinn" && value != null)
                {
                    oVorlage = new cylatroStatistikvorlage(value.kStatistikVorlage);

                    oVorlage.cSQL =
                        getReplacedSQL(oVorlage.cSQL)
                        .Replace("#TYP#", "Gewinn (DB1)")
                        .Replace("#REPLACEWITH#", cReplaceWith)
                        .Replace("#FORMEL#", cFormelVerkauf_BetragMinusEK)
                        .Replace("#MWST#", "")
                        .Replace("#MWSTGUTSCHRIFT#", "");
                    oVorlage.cZeitraum = this.cbTime.Text;

                    oChart.addVorlage(oVorlage);
                }

                // The chart counts as having data only if it has a series and the first series has
                // points. Otherwise the label is shown and the export buttons are disabled.
                oChart.Visible = oChart.Series.Count > 0;

                if (oChart.Visible)
                {
                    oChart.Visible = oChart.Series[0].Points.Count > 0;
                }

                this.lblNoItemsFound.Visible = !oChart.Visible;

                btnDrucken.Enabled = btnSpeichern.Enabled =
                    btnVollbild.Enabled = !this.lblNoItemsFound.Visible;


                // The menu is built only once; later assignments reuse it, even if the template
                // list changes.
                if (oCmsVorlagenAuswahl.Items.Count == 0)
                {
                    for (i = 0; i < this.StatistikVorlagen.lObject.Count; i++)
                    {
                        oCmsVorlagenAuswahl.Items.Add(this.StatistikVorlagen.lObject[i].cName);
                        oCmsVorlagenAuswahl.Items[i].Tag = this.StatistikVorlagen.lObject[i];
                        oCmsVorlagenAuswahl.Items[i].Click += new EventHandler(this.CmsVorlagenAuswahlItem_Click);

                        if (StatistikVorlagen.lObject[i].cBeschreibung != null && (StatistikVorlagen.lObject[i].cBeschreibung.Length > 0))
                        {
                            oCmsVorlagenAuswahl.Items[i].ToolTipText = StatistikVorlagen.lObject[i].cBeschreibung;
                        }
                    }
                }

                // The selection button is shown only when there is more than one template to
                // choose from.
                btnVorlageAuswaehlen.Visible = this.StatistikVorlagen.lObject.Count > 1;

                if (cbTyp.Text == "Verkauf (netto) / Gewinn")
                {
                    SeriesChartType cType;

                    // A pie chart cannot show two series side by side, so with the combined type a
                    // pie falls back to columns with 3D off. Otherwise the first series' type is
                    // kept.
                    if (oChart.Series.Count > 1 && oChart.Series[0].ChartType == SeriesChartType.Pie)
                    {
                        cType = SeriesChartType.Column;

                        if (oChart.ChartAreas.Count > 0)
                            oChart.ChartAreas[0].Area3DStyle.Enable3D = false;
                    }
                    else
                        cType = oChart.Series.Count > 0 ? oChart.Series[0].ChartType : SeriesChartType.Column;

                    foreach (Series oSeries in oChart.Series)
                    {
                        // Only series with a Tag get the new type.
                        if (oSeries.Tag != null)
                            oSeries.ChartType = cType;
                    }
                }

                // Reapplies the legend setting, because rebuilding the chart may have filled the
                // legend's custom items again.
                HideLegend = bHideLegend;

                // Stored after the rebuild, so the getter returns the caller's template while
                // ChartVorlage returns the rewritten copy.
                this.oStatistikVorlage = value;

                if (this.StatistikVorlageChanged != null)
                {
                    this.StatistikVorlageChanged(this, new EventArgs());
                }
            }
        }

        public cylatroStatistikvorlage ChartVorlage
        {
            get
            {
                return oChartVorlage;
            }
        }

        public cylatroChart Chart
        {
            get
            {
                return oChart;
            }
        }

        /// <summary>
        /// Reads and writes the panel's visibility directly. cbTyp changes and ShowLieferantenTypen
        /// overwrite it.
        /// </summary>
        public bool ShowBruttoCheckBox
        {
            get
            {
                return this.pnBrutto.Visible;
            }
            set
            {
                this.pnBrutto.Visible = value;
            }
        }

        private void cbTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The gross option applies only to the plain sales type. For every other type the
            // panel is hidden, which also removes the multiplier from the SQL.
            this.pnBrutto.Visible = cbTyp.Text == "Verkauf_Betrag";
            refreshVorlage();
        }

        public string ReplaceWith
        {
            get
            {
                return this.cReplaceWith;
            }
            set
            {
                this.cReplaceWith = value;
            }
        }

        /// <summary>
        /// Set-only. It removes or appends "Menge", and an append always puts it at the end of the
        /// list.
        /// </summary>
        public bool HideTypMenge
        {
            set
            {
                if (value)
                {
                    if (cbTyp.Items.IndexOf("Menge") >= 0)
                    {
                        cbTyp.Items.RemoveAt(cbTyp.Items.IndexOf("Menge"));
                    }
                }
                else
                {
                    if (cbTyp.Items.IndexOf("Menge") < 0)
                    {
                        cbTyp.Items.Add("Menge");
                    }
                }
            }
        }

        public bool ShowLieferantenTypen
        {
            get
            {
                return bShowLieferantenTypen;
            }

            set
            {
                // Hides the gross panel and "Menge" for suppliers. Turning this off shows both
                // again, re-adding "Menge" before the sales types.
                this.pnBrutto.Visible = !value;
                HideTypMenge = value;

                // Starting from the constructor's list, this leaves [Anzahl Bestellungen,
                // Aufwand], so index Count − 1 selects "Aufwand". A changed selection fires
                // cbTyp_SelectedIndexChanged and a refresh.
                if (value)
                {
                    if (cbTyp.Items.IndexOf("Verkauf (netto) / Gewinn") >= 0)
                        cbTyp.Items.RemoveAt(cbTyp.Items.IndexOf("Verkauf (netto) / Gewinn"));

                    if (cbTyp.Items.IndexOf("Verkauf_Betrag") >= 0)
                        cbTyp.Items.RemoveAt(cbTyp.Items.IndexOf("Verkauf_Betrag"));

                    if (cbTyp.Items.IndexOf("Gewinn") >= 0)
                        cbTyp.Items.RemoveAt(cbTyp.Items.IndexOf("Gewinn"));

                    if (cbTyp.Items.IndexOf("Aufwand") < 0)
                        cbTyp.Items.Add("Aufwand");

                    if (cbTyp.Items.IndexOf("Anzahl Bestellungen") < 0)
                        cbTyp.Items.Add("Anzahl Bestellungen");

                    cbTyp.SelectedIndex = cbTyp.Items.Count - 1;
                }
                else
                {
                    // Missing entries are appended at the end, so the order can differ from the
                    // constructor's. The selection is not reset in this branch.
                    if (cbTyp.Items.IndexOf("Verkauf (netto) / Gewinn") < 0)
                        cbTyp.Items.Add("Verkauf (netto) / Gewinn");

                    if (cbTyp.Items.IndexOf("Verkauf_Betrag") < 0)
                        cbTyp.Items.Add("Verkauf_Betrag");

                    if (cbTyp.Items.IndexOf("Gewinn") < 0)
                        cbTyp.Items.Add("Gewinn");

                    if (cbTyp.Items.IndexOf("Anzahl Bestellungen") < 0)
                        cbTyp.Items.Add("Anzahl Bestellungen");

                    if (cbTyp.Items.IndexOf("Aufwand") >= 0)
                        cbTyp.Items.RemoveAt(cbTyp.Items.IndexOf("Aufwand"));
                }

                bShowLieferantenTypen = value;
            }
        }

        public bool HideLegend
        {
            get
            {
                return bHideLegend;
            }
            set
            {
                // Only clears the custom items when hiding; setting false restores nothing until
                // the chart is rebuilt.
                if (oChart != null)
                {
                    if (value && oChart.Legends.Count > 0)
                        oChart.Legends[0].CustomItems.Clear();
                }

                bHideLegend = value;
            }
        }

        /// <summary>
        /// Decides which JOIN and WHERE clauses getReplacedSQL adds.
        /// </summary>
        public StatistikTyp StatistikTyp
        {
            get
            {
                return nStatistikTyp;
            }
            set
            {
                nStatistikTyp = value;
            }
        }
        #endregion
    }
}
