/*
 * Builds statistic templates from the form's current state and reloads them after saving. It also
 * reacts to template and folder selection in the tree and rewrites the SQL date-select expression
 * of the chosen statistic items to fit the picked date range. It fills the list view's colour
 * definitions and the chart-type choices, and resets chart controls to defaults. The
 * StatistikVorlage field links the steps: tree selection sets it and saving reads it. Chart
 * settings are read back from the same controls that SetzeVoreinstellungen and UpdateDiagrammTypen
 * prepare, so a chart type must be selected before saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;

namespace melveFen.Forms.Statistik
{
    public partial class Statistikverwaltung : cylatroForm
    {
        private void SpeichernButton_Click(object sender, System.EventArgs e)
        {
            // OpenItem runs first, before any control value is read into the template.
            OpenItem(null, null);
            // Index 0 of the sub-statistic dropdown counts as "no sub-statistic", so null is
            // passed unless a later entry is chosen. The main dropdown's selected item is cast
            // without a check, so it must not be empty.
            var v = new cylatroStatistikvorlage((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem,
                ((ComboBox) UnterstatistikDropdown).SelectedIndex > 0 ? (cylatroStatistikControlItem) UnterstatistikDropdown.SelectedItem : null, 
                _nZeitraumStart, _nZeitraumEnde, StartJahr.Text, EndDatum.Text, 
                AbweichungTextBox.Text, SonderstatistikZeitraumCheckbox.Checked, VorjahreskomperativCheckbox.Checked, false);
            v.cBeschreibung = BeschreibungTextBox.Text;
            // When a template was picked in the tree, its name, owner, sort order, folder and
            // creation date carry over, so the new object is filed like that template. Otherwise
            // these members keep the values the constructor gave them.
            if (StatistikVorlage != null)
            {
                v.cName = StatistikVorlage.cName;
                v.kBenutzer = StatistikVorlage.kBenutzer;
                v.nSort = StatistikVorlage.nSort;
                v.kStatistikVorlageOrdner = StatistikVorlage.kStatistikVorlageOrdner;
                v.dErstellt = StatistikVorlage.dErstellt;
            }
            // Selections and then chart settings are written into v before the dialog opens, so
            // the dialog receives a fully filled template.
            SpeicherAuswahlen(VorlageTextbox, v);
            SpeichereEinstellungen(v);
            using (var m = new StatistikVorlagenVerwaltung(v))
                m.ShowDialog();
            // The template list is reloaded after the dialog closes, whatever the dialog's result
            // was.
            LadeStatistikVorlagen();
        }

        private void VorlagenBaum_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The node's Tag must hold a cylatroStatistikvorlage: a null Tag throws a
            // NullReferenceException, and any other type throws an InvalidCastException. A fresh
            // object is built from that template's key rather than reusing the Tag object.
            StatistikVorlage = new cylatroStatistikvorlage(((cylatroStatistikvorlage) e.Node.Tag).kStatistikVorlage, false);
        }

        /// <summary>
        /// Appends eleven name/value settings to the template, with sort values 100 through 1100 in
        /// steps of 100. Booleans are stored as "True" or "False" and sliders as their integer
        /// text. Each entry takes v.kStatistikVorlage as it is at call time.
        /// </summary>
        private void SpeichereEinstellungen(cylatroStatistikvorlage v)
        {
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("WMMax", RahmenRundungenCheckbox.Checked.ToString(),
                v.kStatistikVorlage, 100));
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("WMMaxListenartig",
                DatensätzeMaximumCheckbox.Checked.ToString(), v.kStatistikVorlage, 200));
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("nTransparentValue",
                TransparenzSlider.Value.ToString(), v.kStatistikVorlage, 300));
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("nChangeBackgroundValue",
                HintergrundFarbverlaufSlider.Value.ToString(), v.kStatistikVorlage, 400));
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("nShadowValue",
                SchattierungSlider.Value.ToString(), v.kStatistikVorlage, 500));
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("cReportDefaultGrouping",
                RasterSlider.Value.ToString(), v.kStatistikVorlage, 600));
            // The chart type is stored as the integer of the selected DiagrammTyp's Value. With no
            // selection, the cast yields null and reading Value throws, so UpdateDiagrammTypen
            // must have set an index before saving.
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("cReportDefaultChartType",
                Convert.ToInt32(((DiagrammTyp) DiagrammDropdown.SelectedItem).Value).ToString(), v.kStatistikVorlage, 700));
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("nChartAreaTransparent",
                DiagrammbereichTransparenzSlider.Value.ToString(), v.kStatistikVorlage, 800));
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("nChartRelief",
                DiagrammbereichRelief.Value.ToString(), v.kStatistikVorlage, 900));
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("nChartVibreResistance",
                DiagrammbereichRahmenstärke.Value.ToString(), v.kStatistikVorlage, 1000));
            v.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("bChartVibreResistance",
                DiagrammbereichRahmenstärkeCheckbox.Checked.ToString(), v.kStatistikVorlage, 1100));
        }

        private void DateTimePicker_ValueChanged()
        {
            var iPeriode = 0;
            // Removing the localized "orders" and "customers" labels lets one comparison match
            // both variants of the same statistic name.
            var auswahl = AuswahlstatistikDropdown.Text.Replace(_mLanguage.get("mStatistikBestellungen"), "")
                .Replace(_mLanguage.get("mStatistikKunden"), "");
            if (auswahl == _mLanguage.get("mStatistikArtikelImJahresvergleich"))
            {
                // When the range crosses a year, the month-based select is set, but iPeriode is
                // computed only for a gap of more than one year. It counts the full middle years
                // times 12, plus the months left in the start year, plus the months of the end
                // year. For March 2020 to February 2023 that is 24 + 10 + 2 = 36. Adjacent years
                // leave iPeriode at 0 here.
                if (StartJahr.Value.Year != EndDatum.Value.Year)
                {
                    ((cylatroStatistikControlItem) AuswahlstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%Y-%m-01') AS dVonTime, DATE_FORMAT(@dBisTime@, '%Y-%m-01') AS dBisTime";
                    if (EndDatum.Value.Year - StartJahr.Value.Year > 1)
                        iPeriode = ((EndDatum.Value.Year - StartJahr.Value.Year - 1)*12) +
                                   (12 - (StartJahr.Value.Month - 1)) + EndDatum.Value.Month;
                }
                else
                    ((cylatroStatistikControlItem) AuswahlstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%Y-%m-01') AS dVonTime, DATE_FORMAT(@dBisTime@, '%Y-%m-01') AS dBisTime";
            }
            else if (auswahl == _mLanguage.get("mStatistikArtikelInDerWoche"))
            {
                if (StartJahr.Value.Year != EndDatum.Value.Year)
                {
                    ((cylatroStatistikControlItem) AuswahlstatistikDropdown.SelectedItem).cSQLSelect =
                        "CONCAT(DATE_FORMAT(@dVonTime@,'%Y'),'-',WEEK(@dVonTime@, 3)) as dVonTime, CONCAT(DATE_FORMAT(@dBisTime@,'%Y'),'-', WEEK(@dBisTime@, 3)) as dBisTime";
                    // Whole weeks come from integer division of the day difference; 20 Dec 2022 to
                    // 10 Jan 2023 gives 21/7 = 3. Within one year the label is the ISO week (MySQL
                    // WEEK mode 3) only, and iPeriode stays 0.
                    var i = (EndDatum.Value - StartJahr.Value).Days/7;
                    iPeriode = i;
                }
                else
                    ((cylatroStatistikControlItem) AuswahlstatistikDropdown.SelectedItem).cSQLSelect =
                        "CONCAT(WEEK(@dVonTime@, 3),' ') as dVonTime, CONCAT(WEEK(@dBisTime@, 3),' ') as dBisTime";
            }
            else if (auswahl == _mLanguage.get("mStatistikArtikelInVerlauf"))
            {
                // A range across years or months counts each day as a period; 1 Mar to 15 Apr
                // gives 45. Inside a single month the day label format is used and iPeriode stays
                // 0.
                if (StartJahr.Value.Year != EndDatum.Value.Year)
                {
                    ((cylatroStatistikControlItem) AuswahlstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%Y-%m-%d') AS dVonTime, DATE_FORMAT(@dBisTime@, '%Y-%m-%d') AS dBisTime";
                    var i = (EndDatum.Value - StartJahr.Value).Days;
                    iPeriode = i;
                }
                else if (StartJahr.Value.Month != EndDatum.Value.Month)
                {
                    ((cylatroStatistikControlItem) AuswahlstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%Y-%m-%d') AS dVonTime, DATE_FORMAT(@dBisTime@, '%Y-%m-%d') AS dBisTime";
                    var i = (EndDatum.Value - StartJahr.Value).Days;
                    iPeriode = i;
                }
                else
                    ((cylatroStatistikControlItem) AuswahlstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%d. %b. %Y') AS dVonTime, DATE_FORMAT(@dBisTime@, '%d. %b. %Y') AS dBisTime";
            }

            // The sub-statistic is handled the same way, and a match overwrites iPeriode, so the
            // sub-statistic's count wins when both dropdowns match.
            var unterAuswahl = ((ComboBox) UnterstatistikDropdown).Text;
            if (unterAuswahl == _mLanguage.get("mStatistikArtikelImJahresvergleich"))
            {
                if (StartJahr.Value.Year != EndDatum.Value.Year)
                {
                    ((cylatroStatistikControlItem) UnterstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%Y-%m-01') AS dVonTime, DATE_FORMAT(@dBisTime@, '%Y-%m-01') AS dBisTime";
                    // Unlike the main branch, adjacent years are counted too, because the
                    // middle-year term drops to 0. For November 2022 to February 2023 that is 0 +
                    // 2 + 2 = 4.
                    iPeriode = (EndDatum.Value.Year - StartJahr.Value.Year > 1
                                   ? (EndDatum.Value.Year - StartJahr.Value.Year - 1)*12
                                   : 0) +
                               (12 - (StartJahr.Value.Month - 1)) + EndDatum.Value.Month;
                }
                else
                    ((cylatroStatistikControlItem) UnterstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%Y-%m-01') AS dVonTime, DATE_FORMAT(@dBisTime@, '%Y-%m-01') AS dBisTime";
            }
            else if (unterAuswahl == _mLanguage.get("mStatistikArtikelInDerWoche"))
            {
                if (StartJahr.Value.Year != EndDatum.Value.Year)
                {
                    ((cylatroStatistikControlItem) UnterstatistikDropdown.SelectedItem).cSQLSelect =
                        "CONCAT(DATE_FORMAT(@dVonTime@,'%Y'),'-',WEEK(@dVonTime@, 3)) as dVonTime, CONCAT(DATE_FORMAT(@dBisTime@,'%Y'),'-', WEEK(@dBisTime@, 3)) as dBisTime";
                    var i = (EndDatum.Value - StartJahr.Value).Days/7;
                    iPeriode = i;
                }
                else
                    ((cylatroStatistikControlItem) UnterstatistikDropdown.SelectedItem).cSQLSelect =
                        "CONCAT(WEEK(@dVonTime@, 3),' ') as dVonTime, CONCAT(WEEK(@dBisTime@, 3),' ') as dBisTime";
            }
            else if (unterAuswahl == _mLanguage.get("mStatistikArtikelInVerlauf"))
            {
                if (StartJahr.Value.Year != EndDatum.Value.Year)
                {
                    ((cylatroStatistikControlItem) UnterstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%Y-%m-%d') AS dVonTime, DATE_FORMAT(@dBisTime@, '%Y-%m-%d') AS dBisTime";
                    iPeriode = (EndDatum.Value - StartJahr.Value).Days;
                }
                else if (StartJahr.Value.Month != EndDatum.Value.Month)
                {
                    ((cylatroStatistikControlItem) UnterstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%Y-%m-%d') AS dVonTime, DATE_FORMAT(@dBisTime@, '%Y-%m-%d') AS dBisTime";
                    iPeriode = (EndDatum.Value - StartJahr.Value).Days;
                }
                else
                    ((cylatroStatistikControlItem) UnterstatistikDropdown.SelectedItem).cSQLSelect =
                        "DATE_FORMAT(@dVonTime@, '%d. %b. %Y') AS dVonTime, DATE_FORMAT(@dBisTime@, '%d. %b. %Y') AS dBisTime";
            }

            // Only a count strictly above MaxElemente switches the diagram dropdown to the list
            // entry. Equal counts keep the current chart type.
            if (iPeriode > MaxElemente)
                DiagrammDropdown.Text = _mLanguage.get("mStatistikListe");
        }

        private void ZeitraumStarttimePicker_ValueChanged()
        {
            // The end picker is disabled only when the start is after the end; equal dates keep it
            // enabled.
            ZeitraumEndtimePicker.Enabled = !(StartJahr.Value > EndDatum.Value);
        }

        /// <summary>
        /// Collects colour definitions for StatsList and hands them over in one call at the end.
        /// The average row is always added, even when charts is null. The statistic's cName appears
        /// twice in every key.
        /// </summary>
        private void UpdateDataGrid(SeriesCollection charts)
        {
            var i = 1;
            var datagridsourcelist = new List<cylatroListViewExColor>();

            if (charts != null)
            {
                // n counts the trailing extra columns for the special period and the previous
                // year. The loop colours only headers from ID 2 up to Count - n. With eight
                // enabled headers and both boxes checked, IDs 2 to 6 are colour candidates.
                var n = 0;
                if (SonderstatistikZeitraumCheckbox.Checked)
                    n += 1;
                if (VorjahreskomperativCheckbox.Checked)
                    n += 1;
                foreach (cylatroListViewExHeader h in StatsList.getEnabledHeader())
                {
                    if (h.HeaderID > 1 && h.HeaderID <= StatsList.getEnabledHeader().Count - n)
                        if (charts.FindByName(h.Name) != null)
                        {
                            var val = new cylatroListViewExColor(i, h.HeaderID,
                                StatsList.ListViewID, "Zeitraum", "",
                                "Statistik_" + ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_" +
                                ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_Bars");
                            // The first-period colour is copied from the matching series and only
                            // added when its checkbox is on. The second-period and previous-year
                            // colours are always added with fixed colours.
                            if (ErsterZeitraumCheckbox.Checked)
                                val.lSubColors.Add(new cylatroListViewExSubColorObject(1,
                                    charts[h.Name].Color, "Erster Zeitraum", "Zeitraum"));
                            val.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.LightBlue,
                                "Zweiter Zeitraum", "Zeitraum"));
                            val.lSubColors.Add(new cylatroListViewExSubColorObject(3, Color.LightGreen,
                                "Vorjahr", "Zeitraum"));
                            datagridsourcelist.Add(val);
                            i += 1;
                        }
                }
            }

            if (SonderstatistikZeitraumCheckbox.Checked)
            {
                // With the previous-year comparison also on, the special period takes the
                // second-to-last column and the previous year the last. This matches the n columns
                // excluded in the loop above.
                var val = new cylatroListViewExColor(1,
                    (VorjahreskomperativCheckbox.Checked
                        ? StatsList.getEnabledHeader().Count - 1
                        : StatsList.getEnabledHeader().Count), StatsList.ListViewID, _mLanguage.get("mStatistikZeitraum"), "",
                    "Statistik_" + ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_" +
                    ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_Zeitraum_Bars");
                val.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightBlue,
                    _mLanguage.get("mStatistikZweiterZeitraum"), _mLanguage.get("mStatistikZeitraum")));
                datagridsourcelist.Add(val);

                if (VorjahreskomperativCheckbox.Checked)
                {
                    val = new cylatroListViewExColor(1, StatsList.getEnabledHeader().Count,
                        StatsList.ListViewID, _mLanguage.get("mStatistikVorjahr"), "",
                        "Statistik_" + ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_" +
                        ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_Vorjahr_Bars");
                    val.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightBlue,
                        _mLanguage.get("mStatistikZweiterZeitraum"), _mLanguage.get("mStatistikVorjahr")));
                    datagridsourcelist.Add(val);
                }
            }

            if (VorjahreskomperativCheckbox.Checked)
            {
                // Growth versus previous year always targets the last column. Growth versus the
                // special period goes to the second-to-last column, and only when both boxes are
                // checked.
                var val = new cylatroListViewExColor(2, StatsList.getEnabledHeader().Count,
                    StatsList.ListViewID, _mLanguage.get("mStatistikWachstum") + " vgl. " + _mLanguage.get("mStatistikVorjahr"), "",
                    "Statistik_" + ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_" +
                    ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_WachstumVorjahr_Bars");
                val.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightGreen,
                    _mLanguage.get("mStatistikWachstum") + " vgl. " + _mLanguage.get("mStatistikVorjahr"),
                    _mLanguage.get("mStatistikWachstum") + " vgl. " + _mLanguage.get("mStatistikVorjahr")));
                datagridsourcelist.Add(val);
                if (SonderstatistikZeitraumCheckbox.Checked)
                {
                    val = new cylatroListViewExColor(2,
                        StatsList.getEnabledHeader().Count - 1,
                        StatsList.ListViewID, _mLanguage.get("mStatistikWachstum") + " vgl. " + _mLanguage.get("mStatistikZeitraum"), "",
                        "Statistik_" + ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_" +
                        ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_WachstumZeitraum_Bars");
                    val.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightGreen,
                        _mLanguage.get("mStatistikWachstum") + " vgl. " + _mLanguage.get("mStatistikZeitraum"), _mLanguage.get("mStatistikWachstum") + " vgl. " +
                            _mLanguage.get("mStatistikZeitraum")));
                    datagridsourcelist.Add(val);
                }
            }
            // The average row uses column 0 and carries colours for both the first and the second
            // period.
            var val2 = new cylatroListViewExColor(3, 0, StatsList.ListViewID,
                _mLanguage.get("mStatistikDurchschnitt"), "",
                "Statistik_" + ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_" +
                ((cylatroStatistikControlItem)AuswahlstatistikDropdown.SelectedItem).cName + "_DAVG_Bars");
            val2.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightBlue, _mLanguage.get("mStatistikErsterZeitraum"),
                _mLanguage.get("mStatistikDurchschnitt")));
            val2.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.LightGreen, _mLanguage.get("mStatistikZweiterZeitraum"),
                _mLanguage.get("mStatistikDurchschnitt")));
            datagridsourcelist.Add(val2);

            StatsList.setListViewColors(datagridsourcelist);
        }

        private void UpdateDiagrammTypen()
        {
            // Six chart types are always offered. Pie and Kagi are added only when no
            // sub-statistic is chosen. Selecting index 0 resets the choice to Column each time the
            // list is rebuilt.
            DiagrammDropdown.Items.Clear();
            DiagrammDropdown.Items.Add(new DiagrammTyp(SeriesChartType.Column));
            DiagrammDropdown.Items.Add(new DiagrammTyp(SeriesChartType.StackedColumn));
            DiagrammDropdown.Items.Add(new DiagrammTyp(SeriesChartType.FastLine));
            DiagrammDropdown.Items.Add(new DiagrammTyp(SeriesChartType.Bar));
            DiagrammDropdown.Items.Add(new DiagrammTyp(SeriesChartType.StackedBar));
            DiagrammDropdown.Items.Add(new DiagrammTyp(SeriesChartType.Spline));
            if (UnterstatistikDropdown.SelectedIndex == 0)
            {
                DiagrammDropdown.Items.Add(new DiagrammTyp(SeriesChartType.Pie));
                DiagrammDropdown.Items.Add(new DiagrammTyp(SeriesChartType.Kagi));
            }
            DiagrammDropdown.SelectedIndex = 0;
        }

        private void VorlagenbaumAuswahl(TreeNode node)
        {
            if (node != null)
            {
                // The label joins a fixed German prefix, the node text and a localized suffix.
                VorlageBaumAuswahlLable.Text = "Sie haben " + node.Text + _mLanguage.get("mGewählt");
                // Both casts require the first tree node's Tag to be a template and the selected
                // node's Tag to be a folder. A folder is loaded only when the tree is empty or
                // shows templates of another folder, so re-selecting the shown folder does not
                // reload it.
                if (VorlagenBaum.Nodes.Count > 0)
                {
                    if (((cylatroStatistikvorlage)VorlagenBaum.Nodes[0].Tag).kStatistikVorlageOrdner !=
                        ((cylatroStatistikvorlageordner)node.Tag).kStatistikVorlageOrdner)
                        LadeVorlagen(((cylatroStatistikvorlageordner)node.Tag).kStatistikVorlageOrdner);
                }
                else
                    LadeVorlagen(((cylatroStatistikvorlageordner)node.Tag).kStatistikVorlageOrdner);
            }
        }

        private void SetzeVoreinstellungen()
        {
            // Sets the chart controls to fixed starting values, with the special period shown and
            // the previous-year comparison off. These values pass unchanged into
            // SpeichereEinstellungen when a template is saved without edits.
            RahmenRundungenCheckbox.Checked = true;
            HintergrundFarbverlaufSlider.Value = 30;
            RasterSlider.Value = 30;
            DiagrammbereichTransparenzSlider.Value = 100;
            DiagrammbereichRelief.Value = 100;
            DiagrammbereichRahmenstärke.Value = 0;
            SchattierungSlider.Value = 5;
            DatensätzeMaximumCheckbox.Checked = false;
            DiagrammbereichRahmenstärkeCheckbox.Checked = true;
            ErsterZeitraumCheckbox.Checked = false;
            TransparenzSlider.Value = 255;
            SchattierungCheckbox.Checked = false;
            SonderstatistikZeitraumCheckbox.Checked = true;
            VorjahreskomperativCheckbox.Checked = false;
            // GeneriereListenPDFAufXLS runs last, after every control already holds its default.
            GeneriereListenPDFAufXLS();
        }
    }
}
