/*
 * Event handlers for a statistics form that keep its filter controls, chart settings, template
 * files and template tree in step. Filter handlers refill account lists when they become enabled,
 * make three options mutually exclusive, and fill date boxes from the chosen period. Chart
 * handlers push 3D, colour, line and type settings onto every chart area or series of lSc8zUfNCvQ.
 * The X-axis and series combo boxes rebuild each other so that one entry can't be picked in both,
 * and the flag QM98znao0Kr blocks re-entry while they do. Templates are imported and exported as
 * JSON, and pivot data as CSV or XML. A drag effect chosen in ItemDrag is kept in wjF8zlCfwSC and
 * read by DragEnter and DragOver.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;

namespace melveFen.Forms.Statistik
{
    partial class Statistikverwaltung : talteNor.cylatroForm.cylatroForm
    {
        private void EbayAccounts_EnabledChanged(object sender, EventArgs e)
        {
            // Runs only when the list turns enabled. It is refilled from a fresh getAllObjects
            // call each time, and cleared first so entries from an earlier fill are not doubled.
            if (this.wJrp6WKg94E.Enabled)
            {
                this.wJrp6WKg94E.Items.Clear();
                prireTec.classes.solsaTec.cylatroEbay_userList cylatroEbay_userList = new prireTec.classes.solsaTec.cylatroEbay_userList();
                cylatroEbay_userList.getAllObjects();
                foreach (prireTec.classes.solsaTec.cylatroEbay_user cylatroEbay_user in cylatroEbay_userList)
                {
                    // Each record is wrapped in a cylatroClbItem together with a translated label
                    // text.
                    this.wJrp6WKg94E.Items.Add(new prireTec.cylatroClbItem(cylatroEbay_user, prireTec.cylatroFunctions.getTranslatedText("FilterAlleAuktionen")));
                }
            }
        }

        private void OptionAll_CheckedChanged(object sender, EventArgs e)
        {
            // The three option handlers act only when their box becomes checked, so clearing the
            // other two boxes here does nothing further in their handlers. The result is one
            // checked option at a time.
            if (this.aJlp6whiDYQ.Checked)
            {
                this.TFep6odN90e.Checked = false;
                this.Owpp6Plf03j.Checked = false;
                // With this option the account list HkRp6AqqLAN is disabled. The other two options
                // enable it.
                this.HkRp6AqqLAN.Enabled = false;
            }
        }

        private void OptionB_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Owpp6Plf03j.Checked)
            {
                this.aJlp6whiDYQ.Checked = false;
                this.TFep6odN90e.Checked = false;
                this.HkRp6AqqLAN.Enabled = true;
            }
        }

        private void OptionC_CheckedChanged(object sender, EventArgs e)
        {
            if (this.TFep6odN90e.Checked)
            {
                this.aJlp6whiDYQ.Checked = false;
                this.Owpp6Plf03j.Checked = false;
                this.HkRp6AqqLAN.Enabled = true;
            }
        }

        private void PaypalAccounts_EnabledChanged(object sender, EventArgs e)
        {
            // Same refill pattern as the first account list: clear, load all objects, wrap each
            // one with a translated label.
            if (this.HkRp6AqqLAN.Enabled)
            {
                this.HkRp6AqqLAN.Items.Clear();
                prireTec.classes.solsaTec.miroDexList miroDexList = new prireTec.classes.solsaTec.miroDexList();
                miroDexList.getAllObjects();
                foreach (prireTec.classes.solsaTec.miroDex miroDex in miroDexList)
                {
                    this.HkRp6AqqLAN.Items.Add(new prireTec.cylatroClbItem(miroDex, prireTec.cylatroFunctions.getTranslatedText("FilterAllePaypalKonten")));
                }
            }
        }

        private void Period_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the update while the combo box text is still the translated FilterInfo text.
            // In that case SelectedItem may not be a control item, and the cast would fail.
            if (this.pjxp9TkRJcH.Text != prireTec.cylatroFunctions.getTranslatedText("FilterInfo"))
            {
                // The selected item's cName is passed to Times.getFrom and Times.getTill to get
                // the period bounds. ToShortDateString formats them in the current culture.
                this.zNYp9YHEGOA.Text = prireTec.classes.virtualDBClasses.Times.getFrom(((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.pjxp9TkRJcH.SelectedItem).cName).ToShortDateString();
                this.HAop9IlhvFw.Text = prireTec.classes.virtualDBClasses.Times.getTill(((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.pjxp9TkRJcH.SelectedItem).cName).ToShortDateString();
            }
        }

        private void Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void NextPeriod_Click(object sender, EventArgs e)
        {
            // The combo box text is set to the translated pager text before ID68CzDkoLU runs. The
            // previous-period handler does the same with its own text.
            this.pjxp9TkRJcH.Text = prireTec.cylatroFunctions.getTranslatedText("PagerNextPage");
            this.ID68CzDkoLU();
        }

        private void PreviousPeriod_Click(object sender, EventArgs e)
        {
            this.pjxp9TkRJcH.Text = prireTec.cylatroFunctions.getTranslatedText("PagerPreviousPage");
            this.ID68CzDkoLU();
        }

        private void RunPrimary_Click(object sender, EventArgs e)
        {
            this.xb18CCtIBAR();
        }

        private void RunSecondary_Click(object sender, EventArgs e)
        {
            this.Bvk8CnCk8UZ();
        }

        private void NoAction_Click(object sender, EventArgs e)
        {
        }

        private void ExportChart_Click(object sender, EventArgs e)
        {
            // The false argument is the only difference from the refreshing export below. That
            // handler also calls iyr8CmS5Ic0 first and passes true.
            this.lSc8zUfNCvQ.exportChart(false);
        }

        private void ExportRefreshedChart_Click(object sender, EventArgs e)
        {
            this.iyr8CmS5Ic0();
            this.lSc8zUfNCvQ.exportChart(true);
        }

        private void MaximizeChart_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // iyr8CmS5Ic0 runs before the maximized chart form is shown.
            this.iyr8CmS5Ic0();
            this.lSc8zUfNCvQ.MaximizedChartForm.Show();
        }

        private void Enable3D_CheckedChanged(object sender, EventArgs e)
        {
            // The chained assignment gives all three controls the checkbox state, so the 3D
            // settings are editable only while 3D is on.
            this.zdCpSgbFFmc.Enabled = (this.kWXpSaKO7ob.Enabled = (this.e3OpSkiDrIZ.Enabled = this.SHgpSh8G7TQ.Checked));
            // The 3D handlers write their value into every chart area. With no areas they change
            // nothing.
            if (this.lSc8zUfNCvQ.ChartAreas.Count > 0)
            {
                foreach (ChartArea chartArea in this.lSc8zUfNCvQ.ChartAreas)
                {
                    chartArea.Area3DStyle.Enable3D = this.SHgpSh8G7TQ.Checked;
                }
            }
        }

        private void TrendLines_CheckedChanged(object sender, EventArgs e)
        {
            this.lSc8zUfNCvQ.ShowTrendLines = this.TtLpSTP5R2q.Checked;
        }

        private void Perspective_ValueChanged(object sender, EventArgs e)
        {
            if (this.lSc8zUfNCvQ.ChartAreas.Count > 0)
            {
                foreach (ChartArea chartArea in this.lSc8zUfNCvQ.ChartAreas)
                {
                    // Each numeric control's decimal Value is converted to int because the
                    // Area3DStyle properties are integers. The rotation, inclination and depth
                    // handlers below work the same way.
                    chartArea.Area3DStyle.Perspective = Convert.ToInt32(this.pC8pSO2IJ1v.Value);
                }
            }
        }

        private void Rotation_ValueChanged(object sender, EventArgs e)
        {
            if (this.lSc8zUfNCvQ.ChartAreas.Count > 0)
            {
                foreach (ChartArea chartArea in this.lSc8zUfNCvQ.ChartAreas)
                {
                    chartArea.Area3DStyle.Rotation = Convert.ToInt32(this.q57pS1Wkxh2.Value);
                }
            }
        }

        private void Inclination_ValueChanged(object sender, EventArgs e)
        {
            if (this.lSc8zUfNCvQ.ChartAreas.Count > 0)
            {
                foreach (ChartArea chartArea in this.lSc8zUfNCvQ.ChartAreas)
                {
                    chartArea.Area3DStyle.Inclination = Convert.ToInt32(this.j1vpSWmHmPq.Value);
                }
            }
        }

        private void PointGapDepth_ValueChanged(object sender, EventArgs e)
        {
            if (this.lSc8zUfNCvQ.ChartAreas.Count > 0)
            {
                foreach (ChartArea chartArea in this.lSc8zUfNCvQ.ChartAreas)
                {
                    chartArea.Area3DStyle.PointGapDepth = Convert.ToInt32(this.VNspS3hcGjA.Value);
                }
            }
        }

        private void PointDepth_ValueChanged(object sender, EventArgs e)
        {
            if (this.lSc8zUfNCvQ.ChartAreas.Count > 0)
            {
                foreach (ChartArea chartArea in this.lSc8zUfNCvQ.ChartAreas)
                {
                    chartArea.Area3DStyle.PointDepth = Convert.ToInt32(this.keYpS0SboM3.Value);
                }
            }
        }

        private void ChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only series with a non-null Tag get the new type. The same Tag test is used by the
            // colour and line-width handlers.
            foreach (Series series in this.lSc8zUfNCvQ.Series)
            {
                if (series.Tag != null)
                {
                    series.ChartType = ((DiagrammTyp)this.tyLpSEA4o3E.SelectedItem).Value;
                }
            }
            string chartTypeName;
            // The chosen type is matched by its ToString text against translated names, so these
            // checks depend on DiagrammTyp returning exactly that translated text.
            if ((chartTypeName = ((DiagrammTyp)this.tyLpSEA4o3E.SelectedItem).ToString()) != null && (chartTypeName == prireTec.cylatroFunctions.getTranslatedText("ChartFormPieChart") || chartTypeName == prireTec.cylatroFunctions.getTranslatedText("ChartFormDoughnutChart") || chartTypeName == prireTec.cylatroFunctions.getTranslatedText("ChartFormFunnel") || chartTypeName == prireTec.cylatroFunctions.getTranslatedText("ChartFormPyramid")))
            {
                // Pie, doughnut, funnel and pyramid charts clear the trend-line box and disable
                // it. Assigning false to Checked inside the Enabled assignment sets both to false.
                this.TtLpSTP5R2q.Enabled = (this.TtLpSTP5R2q.Checked = false);
            }
            else
            {
                this.TtLpSTP5R2q.Enabled = true;
            }
            string stepChartTypeName;
            if ((stepChartTypeName = ((DiagrammTyp)this.tyLpSEA4o3E.SelectedItem).ToString()) != null && (stepChartTypeName == prireTec.cylatroFunctions.getTranslatedText("ChartFormBarChartVertical") || stepChartTypeName == prireTec.cylatroFunctions.getTranslatedText("ChartFormStackedBarChartVertical") || stepChartTypeName == prireTec.cylatroFunctions.getTranslatedText("ChartFormStepLine") || stepChartTypeName == prireTec.cylatroFunctions.getTranslatedText("ChartFormStackedStepLine")))
            {
                // pgXpSxXdvpN is enabled only for the two vertical bar types and the two step-line
                // types.
                this.pgXpSxXdvpN.Enabled = true;
            }
            else
            {
                this.pgXpSxXdvpN.Enabled = false;
            }
            // Both radar controls are enabled only for the radar type. aSXpSt6XLwn is also the
            // control that LineWidth_ValueChanged reads.
            this.q3bpSYyFYoO.Enabled = (this.aSXpSt6XLwn.Enabled = (((DiagrammTyp)this.tyLpSEA4o3E.SelectedItem).ToString() == prireTec.cylatroFunctions.getTranslatedText("ChartFormRadar")));
        }

        private void XAxis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both TOP controls start disabled. They are enabled again only if the new X item
            // carries a TOP value.
            this.GOrp9gPjC6R.Enabled = (this.U3rp9eAyLQQ.Enabled = false);
            if (((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.Awqp90aSq6n.SelectedItem).cTOP.Length > 0)
            {
                // cTOP must hold an integer string here, because Convert.ToInt32 throws on any
                // other text. For example, "10" puts 10 into the numeric control.
                this.U3rp9eAyLQQ.Value = Convert.ToInt32(((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.Awqp90aSq6n.SelectedItem).cTOP);
                this.U3rp9eAyLQQ.Enabled = true;
                // Index 0 is the FilterNone entry. Selecting it means the rebuild below finds no
                // previous series and stays on FilterNone.
                this.pBPp9aY9Hyr.SelectedIndex = 0;
            }
            if (this.Statistikauswertungstyp != null && !this.QM98znao0Kr)
            {
                // QM98znao0Kr is set while the list is rebuilt and reset at the end. Clearing and
                // selecting items fires selection events, and Series_SelectedIndexChanged checks
                // this flag, so the two handlers can't keep rebuilding each other.
                this.QM98znao0Kr = !this.QM98znao0Kr;
                // Captures the series chosen before the rebuild. FilterNone at index 0 counts as
                // no previous choice.
                prireTec.classes.virtualDBClasses.cylatroStatistikControlItem cylatroStatistikControlItem = (this.pBPp9aY9Hyr.SelectedIndex > 0) ? ((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.pBPp9aY9Hyr.SelectedItem) : null;
                this.pBPp9aY9Hyr.Items.Clear();
                this.pBPp9aY9Hyr.Items.Add(prireTec.cylatroFunctions.getTranslatedText("FilterNone"));
                foreach (prireTec.classes.virtualDBClasses.cylatroStatistikControlItem cylatroStatistikControlItem2 in this.Statistikauswertungstyp.StatistikControlItemSeries)
                {
                    // Leaves out the item whose name is the current X-axis text, so X and series
                    // can never be the same field.
                    if (cylatroStatistikControlItem2.cName != this.Awqp90aSq6n.Text)
                    {
                        this.pBPp9aY9Hyr.Items.Add(cylatroStatistikControlItem2);
                    }
                }
                // Restores the earlier series by matching cName, since the rebuilt list holds
                // fresh entries. If that name is now the X-axis field it was left out, and the
                // cleared combo box keeps no selection.
                for (int i = 1; i < this.pBPp9aY9Hyr.Items.Count; i++)
                {
                    if (cylatroStatistikControlItem != null)
                    {
                        if (((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.pBPp9aY9Hyr.Items[i]).cName == cylatroStatistikControlItem.cName)
                        {
                            this.pBPp9aY9Hyr.SelectedItem = this.pBPp9aY9Hyr.Items[i];
                        }
                    }
                    else
                    {
                        this.pBPp9aY9Hyr.SelectedIndex = 0;
                    }
                }
                this.QM98znao0Kr = !this.QM98znao0Kr;
            }
            // Chained assignment: the TOP control GOrp9gPjC6R follows U3rp9eAyLQQ, and the series
            // combo box gets the opposite state. A TOP-limited X item therefore locks the series
            // choice.
            this.pBPp9aY9Hyr.Enabled = !(this.GOrp9gPjC6R.Enabled = this.U3rp9eAyLQQ.Enabled);
        }

        private void Series_SelectedIndexChanged(object sender, EventArgs e)
        {
            // E4p8lq4kUWX runs on every series change, including changes made during a rebuild
            // while the flag is set.
            this.E4p8lq4kUWX();
            if (this.Statistikauswertungstyp != null && !this.QM98znao0Kr)
            {
                this.QM98znao0Kr = !this.QM98znao0Kr;
                // Saves the current X item so it can be selected again by name once the X list is
                // rebuilt without the chosen series field.
                prireTec.classes.virtualDBClasses.cylatroStatistikControlItem cylatroStatistikControlItem = (prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.Awqp90aSq6n.SelectedItem;
                this.Awqp90aSq6n.Items.Clear();
                foreach (prireTec.classes.virtualDBClasses.cylatroStatistikControlItem cylatroStatistikControlItem2 in this.Statistikauswertungstyp.StatistikControlItemX)
                {
                    if (cylatroStatistikControlItem2.cName != this.pBPp9aY9Hyr.Text)
                    {
                        this.Awqp90aSq6n.Items.Add(cylatroStatistikControlItem2);
                    }
                }
                foreach (prireTec.classes.virtualDBClasses.cylatroStatistikControlItem cylatroStatistikControlItem3 in this.Awqp90aSq6n.Items)
                {
                    if (cylatroStatistikControlItem3.cName == cylatroStatistikControlItem.cName)
                    {
                        this.Awqp90aSq6n.SelectedItem = cylatroStatistikControlItem3;
                    }
                }
                this.QM98znao0Kr = !this.QM98znao0Kr;
            }
            // uNYpSNK7odS is checked only when a real series is chosen. Index 0 is the FilterNone
            // entry.
            this.uNYpSNK7odS.Checked = (this.pBPp9aY9Hyr.SelectedIndex > 0);
        }

        private void Top_ValueChanged(object sender, EventArgs e)
        {
            // The numeric value is written back as text, only into items that already have a TOP
            // value. For example, 15 becomes cTOP "15". Items with an empty cTOP stay without one.
            if (((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.Awqp90aSq6n.SelectedItem).cTOP.Length > 0)
            {
                ((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.Awqp90aSq6n.SelectedItem).cTOP = this.U3rp9eAyLQQ.Value.ToString();
            }
            // The series item is updated only when a real series is chosen (index above 0) and it
            // also has a TOP value.
            if (this.pBPp9aY9Hyr.SelectedIndex > 0 && ((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.pBPp9aY9Hyr.SelectedItem).cTOP.Length > 0)
            {
                ((prireTec.classes.virtualDBClasses.cylatroStatistikControlItem)this.pBPp9aY9Hyr.SelectedItem).cTOP = this.U3rp9eAyLQQ.Value.ToString();
            }
        }

        private void ShowData_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // Nothing happens without a loaded Vorlage. In that case the wait cursor is the only
            // effect.
            if (this.lSc8zUfNCvQ.Vorlage != null)
            {
                this.maY8l6HBYeo(this.lSc8zUfNCvQ.Series);
                // The grid is filled from the pivot rows of the current Vorlage after maY8l6HBYeo
                // has been given the chart's series.
                this.feTpjYLyeFg.setDataObjectList<prireTec.cylatroObject>(this.lSc8zUfNCvQ.Vorlage.getPivotRows(), false);
            }
        }

        private void Transparency_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Series series in this.lSc8zUfNCvQ.Series)
            {
                if (series.Tag != null)
                {
                    // Tag holds each series' original Color. When checked, the colour keeps its
                    // RGB and gets alpha from the slider: alpha 128 on red gives (128, 255, 0, 0).
                    // When unchecked, the saved colour comes back from Tag.
                    series.Color = (this.gcxpS5HTUkx.Checked ? Color.FromArgb(this.A7VpSXWawjO.Value, series.Color) : (Color)series.Tag);
                }
            }
            this.A7VpSXWawjO.Enabled = this.gcxpS5HTUkx.Checked;
        }

        private void Transparency_ValueChanged(object sender, EventArgs e)
        {
            foreach (Series series in this.lSc8zUfNCvQ.Series)
            {
                // Unlike the handlers above, this loop sets the alpha of every series, including
                // those with a null Tag.
                series.Color = Color.FromArgb(this.A7VpSXWawjO.Value, series.Color);
            }
        }

        private void LineWidth_ValueChanged(object sender, EventArgs e)
        {
            foreach (Series series in this.lSc8zUfNCvQ.Series)
            {
                if (series.Tag != null)
                {
                    // The width comes from aSXpSt6XLwn, which the chart-type handler enables only
                    // for radar charts.
                    series.BorderWidth = this.aSXpSt6XLwn.Value;
                }
            }
        }

        /// <summary>
        /// The two UpdateOnChange handlers both delegate to nPx8l9lHx6X, so several controls can
        /// share one refresh.
        /// </summary>
        private void UpdateOnChangeA(object sender, EventArgs e)
        {
            this.nPx8l9lHx6X();
        }

        private void UpdateOnChangeB(object sender, EventArgs e)
        {
            this.nPx8l9lHx6X();
        }

        private void ImportTemplate_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Filter = prireTec.cylatroFunctions.getTranslatedText("VorlagenForm");
            // A cancelled dialog leaves StatistikVorlage unchanged. Read or parse errors are not
            // caught here and go up to the caller.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // cylatroObjectJsonConverter is passed to Json.NET so the template's object
                // members can be read back.
                this.StatistikVorlage = (prireTec.classes.solsaTec.cylatroStatistikvorlage)JsonConvert.DeserializeObject(System.IO.File.ReadAllText(openFileDialog.FileName), typeof(prireTec.classes.solsaTec.cylatroStatistikvorlage), new prireTec.cylatroObjectJsonConverter[]
                {
                    new prireTec.cylatroObjectJsonConverter()
                });
            }
        }

        private void ExportTemplate_Click(object sender, EventArgs e)
        {
            if (this.StatistikVorlage != null)
            {
                // F5B8ldI0P9j is called with null arguments before the dialog opens, so it also
                // runs when the user then cancels.
                this.F5B8ldI0P9j(null, null);
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Filter = prireTec.cylatroFunctions.getTranslatedText("VorlagenForm");
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // cMetainfo is cleared on the in-memory template before serializing, so the
                    // saved file has no meta information. The value is not restored afterwards.
                    this.StatistikVorlage.SetValue("cMetainfo", null);
                    System.IO.StreamWriter streamWriter = System.IO.File.CreateText(saveFileDialog.FileName);
                    // The template is written as one JSON line followed by a line break, the form
                    // that ImportTemplate_Click reads back.
                    streamWriter.WriteLine(JsonConvert.SerializeObject(this.StatistikVorlage));
                    streamWriter.Close();
                    return;
                }
            }
            else
            {
                // Without a template there is nothing to export, and the user gets an information
                // message instead.
                privaNix.cylatroMessageBox.Show(prireTec.cylatroFunctions.getTranslatedText("StatistikvorlageNotSaved"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void ExportData_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (this.lSc8zUfNCvQ.Vorlage != null)
            {
                System.IO.StreamWriter streamWriter;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.RestoreDirectory = true;
                string itemName;
                // The branch is chosen by the clicked menu item's Name. Any other name does
                // nothing.
                if ((itemName = e.ClickedItem.Name) != null)
                {
                    if (itemName == "exportCSVToolStripMenuItem")
                    {
                        saveFileDialog.Filter = prireTec.cylatroFunctions.getTranslatedText("CSVOrdner");
                        if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        streamWriter = System.IO.File.CreateText(saveFileDialog.FileName);
                        // CSV is written with ';' as the separator and '"' for the other two
                        // character arguments, from the same pivot rows that ShowData_Click shows.
                        streamWriter.WriteLine(this.lSc8zUfNCvQ.Vorlage.getPivotRows().convert2CSV(null, ';', '"', '"', true, true, true));
                        streamWriter.Close();
                        return;
                    }
                    else if (itemName == "exportXMLToolStripMenuItem")
                    {
                        saveFileDialog.Filter = prireTec.cylatroFunctions.getTranslatedText("XMLOrdner");
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            streamWriter = System.IO.File.CreateText(saveFileDialog.FileName);
                            // XML is written only if the dialog returns OK. The CSV branch gets
                            // the same result by returning early.
                            streamWriter.WriteLine(this.lSc8zUfNCvQ.Vorlage.getPivotRows().convert2XML(true));
                            streamWriter.Close();
                        }
                    }
                }
            }
        }

        private void RefreshChartA_Changed(object sender, EventArgs e)
        {
            // Both RefreshChart handlers just call iyr8CmS5Ic0.
            this.iyr8CmS5Ic0();
        }

        private void RefreshChartB_Changed(object sender, EventArgs e)
        {
            this.iyr8CmS5Ic0();
        }

        private void TemplateTree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode treeNode = (TreeNode)e.Item;
            if (treeNode.Tag != null)
            {
                // Templates with folder key 0 are copied, all others are moved. The effect is kept
                // in wjF8zlCfwSC for DragEnter and DragOver, and a node without a Tag leaves the
                // earlier value in place.
                this.wjF8zlCfwSC = ((((prireTec.classes.solsaTec.cylatroStatistikvorlage)treeNode.Tag).kStatistikVorlageOrdner == 0) ? DragDropEffects.Copy : DragDropEffects.Move);
            }
            // Both effects are allowed at the source. The target handlers narrow each drop to the
            // stored one.
            base.DoDragDrop(treeNode, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void TemplateTree_DragEnter(object sender, DragEventArgs e)
        {
            // Only dragged TreeNode objects are accepted. Any other data is refused.
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                e.Effect = this.wjF8zlCfwSC;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void TemplateTree_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // DragEventArgs gives screen coordinates, so they are converted to the tree's
                // client coordinates before looking up the node under the cursor.
                Point pt = this.eOWp9Nj0ZjJ.PointToClient(new Point(e.X, e.Y));
                TreeNode nodeAt = this.eOWp9Nj0ZjJ.GetNodeAt(pt);
                TreeNode treeNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
                // A drop is allowed only on a node that is not the root folder and whose folder
                // key differs from the dragged template's folder, so a template cannot be dropped
                // onto its own folder. The node's Tag must be a folder, and the dragged Tag is cast
                // to a template, so that cast assumes that Tag type.
                if (nodeAt != null && nodeAt.Text != prireTec.classes.solsaTec.cylatroStatistikvorlageordnerList.VorlageOrdnerNamen[prireTec.classes.solsaTec.cylatroStatistikvorlageordnerList.VorlageOrdner.Root] && nodeAt.Tag is prireTec.classes.solsaTec.cylatroStatistikvorlageordner && ((prireTec.classes.solsaTec.cylatroStatistikvorlageordner)nodeAt.Tag).kStatistikVorlageOrdner != ((prireTec.classes.solsaTec.cylatroStatistikvorlage)treeNode.Tag).kStatistikVorlageOrdner)
                {
                    e.Effect = this.wjF8zlCfwSC;
                    return;
                }
                // Refused when there is no node under the cursor, or when the node fails the
                // folder checks above.
                e.Effect = DragDropEffects.None;
                return;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
    }
}
