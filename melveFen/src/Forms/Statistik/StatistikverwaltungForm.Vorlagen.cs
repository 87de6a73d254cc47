/*
 * Handles statistics templates and the settings behind them on the statistics form. A template can
 * be saved from the current controls through a management dialog, imported from a JSON .svl file,
 * or exported to one. Selecting entries in the type, folder and template trees sets the shared
 * StatistikVorlage and Statistikauswertungstyp fields and reloads the template list. Helpers build
 * SQL select fragments for time-based axes, colour rules for the pivot list view and the chart
 * type list. Each evaluation started through btnAuswertungStarten_Click is appended to the
 * lStatistikVorlagen history that the back and forward buttons use.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Permissions;
using System.Xml.Serialization;
using Microsoft.CSharp;



using prireTec.classes.solsaTec;



using talteNor.cylatroListViewEx;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using prireTec.classes;
using prireTec;

namespace melveFen.Forms.Statistik
{
    public partial class StatistikverwaltungForm : System.Windows.Forms.Form
    {
        #region Vorlage

        /// <summary>
        /// Builds a new template from the current controls and hands it to the management dialog,
        /// then reloads the trees so that any changes made in the dialog appear.
        /// </summary>
        private void VorlageSpeichern()
        {
            // Runs the evaluation first, which also appends the result to the history list and
            // updates the back and forward buttons.
            btnAuswertungStarten_Click(null, null);
            StatistikVorlagenVerwaltung oStatistikVorlagenVerwaltung;

            //Neue Statistikvorlage erstellen
            var oVorlage = new cylatroStatistikvorlage(cbX.SelectedItem as cylatroStatistikControlItem,
                                            cbSeries.SelectedIndex > 0 ? cbSeries.SelectedItem as cylatroStatistikControlItem : null,
                                            this.Statistikauswertungstyp,
                                            lStatistikControlTabs,
                                            tbFrom.Text,
                                            tbTill.Text,
                                            cbTime.Text,
                                            cbGesamtWerteAnzeigen.Checked,
                                            cbDurchschnittswerteAnzeigen.Checked,
                                            false,
                                            true,
                                            StatistikExecutingMode.TabelleZuDiagrammKonvertieren
                );
            //vorhandene Beschreibung übernehmen
            oVorlage.cBeschreibung = tbZusammenfassung.Text;

            //Vorlage ist vorhanden
            if (StatistikVorlage != null)
            {
                // Only the name, user, sort position and folder of the loaded template are carried
                // over; every other value comes from the current controls.
                oVorlage.cName = StatistikVorlage.cName;
                oVorlage.kBenutzer = StatistikVorlage.kBenutzer;

                oVorlage.nSort = StatistikVorlage.nSort;
                oVorlage.kStatistikVorlageOrdner = StatistikVorlage.kStatistikVorlageOrdner;
            }


            // Control values are stored before the chart settings, and both are appended to the
            // same template object.
            saveStatistikSteuerelemente(tcEinstellungen, oVorlage);

            // Each chart setting is tied to oVorlage.kStatistikVorlage, so it gets whatever key
            // the constructor assigned.
            saveChartSettings(oVorlage);

            // The dialog is modal, so the form is disposed and the trees are reloaded only after
            // the user closes it.
            oStatistikVorlagenVerwaltung = new StatistikVorlagenVerwaltung(oVorlage);
            oStatistikVorlagenVerwaltung.ShowDialog();
            oStatistikVorlagenVerwaltung.Dispose();
            loadTreeViews();
        }

        /// <summary>
        /// Lets the user pick an .svl file and loads it as the current template. Cancelling leaves
        /// StatistikVorlage unchanged, and a file that is not valid JSON throws from the
        /// deserializer, which is not caught here.
        /// </summary>
        private void VorlageImportieren()
        {
            OpenFileDialog dlgFile = new OpenFileDialog();
            dlgFile.RestoreDirectory = true;
            dlgFile.Filter = "CYLATRO Statistikvorlage (*.svl)|*.svl";

            if (dlgFile.ShowDialog() == DialogResult.OK)
            {
               // The file is read whole and deserialized with the custom converter; the returned
               // object is cast to the template type.
               StatistikVorlage = (cylatroStatistikvorlage)JsonConvert.DeserializeObject(System.IO.File.ReadAllText(dlgFile.FileName), typeof(cylatroStatistikvorlage), new cylatroObjectJsonConverter());
            }
        }

        /// <summary>
        /// Writes the loaded template to an .svl file as JSON. Nothing happens if no template is
        /// loaded, and the evaluation runs first, as it does when saving.
        /// </summary>
        private void VorlageExportieren()
        {
            if (StatistikVorlage != null)
            {
                btnAuswertungStarten_Click(null, null);

                SaveFileDialog dlgFile = new SaveFileDialog();
                dlgFile.RestoreDirectory = true;
                dlgFile.RestoreDirectory = true;
                dlgFile.Filter = "CYLATRO Statistikvorlage (*.svl)|*.svl";

                if (dlgFile.ShowDialog() == DialogResult.OK)
                {
                    // Clears the template's key before serializing, so the file carries no
                    // database key. The in-memory template keeps the null key afterwards.
                    StatistikVorlage.SetValue("kStatistikVorlage", null);
                    // CreateText overwrites an existing file, and the using block closes the
                    // writer even if serialization throws.
                    using (StreamWriter sw = System.IO.File.CreateText(dlgFile.FileName))
                    {
                        sw.WriteLine(JsonConvert.SerializeObject(StatistikVorlage));
                    }
                }
            }
        }
        #endregion
        #region Auswahl

        /// <summary>
        /// Shows the templates of a folder node. The list is reloaded only if it is empty or if its
        /// first node belongs to a different folder, so reselecting the same folder does not
        /// reload. Template nodes must carry a cylatroStatistikvorlage and folder nodes a
        /// cylatroStatistikvorlageordner in Tag, or the casts throw.
        /// </summary>
        private void selectNodeFortvOrdner(TreeNode oNode)
        {
            if (oNode != null)
            {
                gbVorlagen.Text = "Vorlagen aus Ordner '" + oNode.Text + "':";
                if (tvVorlagen.Nodes.Count > 0)
                {
                    if (((cylatroStatistikvorlage)tvVorlagen.Nodes[0].Tag).kStatistikVorlageOrdner != ((cylatroStatistikvorlageordner)oNode.Tag).kStatistikVorlageOrdner)
                        loadVorlagen(((cylatroStatistikvorlageordner)oNode.Tag).kStatistikVorlageOrdner);
                }
                else
                    loadVorlagen(((cylatroStatistikvorlageordner)oNode.Tag).kStatistikVorlageOrdner);
            }
        }

        /// <summary>
        /// Puts every chart control back to its default and then reruns the evaluation.
        /// </summary>
        private void resetChartEinstellungen()
        {
            cb3dAktivieren.Checked = true;
            trbRotationHorizontal.Value = 30;
            trbRotationVertikal.Value = 30;
            trbTiefenGraph.Value = 100;
            trbTiefenKoordinaten.Value = 100;
            trbPerspektive.Value = 0;

            trbLinienBreite.Value = 5;
            cbShowTrendLine.Checked = false;
            cbShowCylinders.Checked = true;

            cbTabelleEinfaerben.Checked = false;

            trbTransparenz.Value = 255;
            cbTransparent.Checked = false;

            cbGesamtWerteAnzeigen.Checked = true;
            cbDurchschnittswerteAnzeigen.Checked = false;

            // The result of AuswertungStarten is discarded here, so unlike the start button this
            // run is not added to the history list.
            AuswertungStarten(0);
        }

        /// <summary>
        /// Creates a fresh template object from the selected node's key, so the node's own Tag
        /// object is not the one that gets edited.
        /// </summary>
        private void tvVorlagen_AfterSelect(object sender, TreeViewEventArgs e)
        {
            StatistikVorlage = new cylatroStatistikvorlage(((cylatroStatistikvorlage)e.Node.Tag).kStatistikVorlage, false);
        }

        /// <summary>
        /// Switches the evaluation type. Filters are reset first, the template list is reloaded for
        /// the new type, and controls that depend on the type are shown or enabled.
        /// </summary>
        private void tvTyp_AfterSelect(object sender, TreeViewEventArgs e)
        {
            btnResetFilter_Click(null, null);

            gbVorlagen.Text = "Vorlagen aus Ordner '" + e.Node.Text + "':";
            Statistikauswertungstyp = (cylatroStatistikauswertungstyp)e.Node.Tag;

            // The gross/net checkbox is shown only for the VAT, revenue and gross profit
            // evaluation types.
            cbBrutto.Visible = (Statistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.AuswertungnachMwSt || Statistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Umsatz || Statistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.Rohgewinn);

            loadVorlagen(Statistikauswertungstyp);

            // The article state tab is usable only for the specials and order quantity
            // evaluations.
            if (Statistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.ArtikelnachSpecials
                || Statistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstypBase.Auswertungstyp.ArtikelnachBestellmenge)
                tpArtikelzustand.Enabled = true;
            else
            {
                tpArtikelzustand.Enabled = false;
                // When the tab is disabled, the option is forced back to "all article states", so
                // a choice that can no longer be seen cannot keep filtering.
                rbAlleArtikelzuständeBerücksichtigen.Checked = true;
            }
        }

        /// <summary>
        /// Clicking the type tree clears the folder tree's selection, so only one tree drives the
        /// template list. If the type tree has no selection either, the list is emptied.
        /// </summary>
        private void tvTyp_Click(object sender, EventArgs e)
        {
            tvOrdner.SelectedNode = null;
            if (tvTyp.SelectedNode == null)
                tvVorlagen.Nodes.Clear();
        }

        private void tvOrdner_AfterSelect(object sender, TreeViewEventArgs e)
        {
            selectNodeFortvOrdner(e.Node);
        }

        /// <summary>
        /// Mirror of tvTyp_Click: clicking the folder tree clears the type tree's selection, and
        /// the template list is emptied if nothing is selected.
        /// </summary>
        private void tvOrdner_Click(object sender, EventArgs e)
        {
            tvTyp.SelectedNode = null;
            if (tvOrdner.SelectedNode == null)
                tvVorlagen.Nodes.Clear();
        }

        /// <summary>
        /// Loads children lazily, one level ahead of the expanded node. Any child that still has no
        /// children is queried again on every expand.
        /// </summary>
        private void tvOrdner_AfterExpand(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode oNode in e.Node.Nodes)
            {
                if (oNode.Nodes.Count == 0)
                    loadTreeViewNodeChildren(oNode);
            }
        }
        #endregion

        #region Statistikberechnung

        /// <summary>
        /// AuswertungStarten returns null when no result was produced, and then the history is left
        /// untouched. A new entry is always the newest one, so forward is disabled, and back is
        /// enabled once there are at least two entries.
        /// </summary>
        private void btnAuswertungStarten_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            oStatistikVorlage = AuswertungStarten(0);
            if (oStatistikVorlage != null)
            {
                oStatistikVorlagenNode = lStatistikVorlagen.AddLast(oStatistikVorlage);
                if (lStatistikVorlagen.Count > 1)
                    btnZurueck.Enabled = true;
                btnVor.Enabled = false;
            }
        }
        #endregion

        #region Tralala

        #region Zielgruppe
        /// <summary>
        /// Keeps the customer group options mutually exclusive by hand. "All" disables the group
        /// checklist.
        /// </summary>
        private void rbKundenGruppenAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKundenGruppenAlle.Checked)
            {
                rbKundenGruppenAuswahlAusschließen.Checked = false;
                rbKundenGruppenNurAuswahl.Checked = false;

                clbKundenGruppen.Enabled = false;
            }
        }

        /// <summary>
        /// Only this option enables the checklist, so that groups can be picked.
        /// </summary>
        private void rbKundenGruppenNurAuswahl_CheckedChanged(object sender, EventArgs e)
        {
            if (rbKundenGruppenNurAuswahl.Checked)
            {
                rbKundenGruppenAlle.Checked = false;
                rbKundenGruppenAuswahlAusschließen.Checked = false;

                clbKundenGruppen.Enabled = true;
            }
        }
        #endregion

        #endregion


        /// <summary>
        /// Rewrites the SQL select of the chosen X axis and series entries to fit the date range,
        /// and estimates how many filler rows the range produces. If that estimate exceeds
        /// nMaxWertFuerLinienDiagramm, the chart type is switched to a line chart.
        /// </summary>
        private void validateTimeSQLs()
        {
            int nFillerTableRows = 0;

            DateTime dVon = tbFrom.Value;
            DateTime dBis = tbTill.Value;

            // The digits 1 and 2 are stripped from the X text, so names such as "Monat1" and
            // "Monat2" match the "Monat" case. The series switch below compares its text
            // unchanged.
            switch (cbX.Text.Replace("1", "").Replace("2", ""))
            {
                case "Monat":
                    // Within one year, the three-letter month name is enough as a label; across
                    // years, the year is appended.
                    if (dVon.Year == dBis.Year)
                        ((cylatroStatistikControlItem)cbX.SelectedItem).cSQLSelect = "SUBSTRING(DATENAME(MONTH, XFillerTable.XFiller), 1, 3) AS X";
                    else
                    {
                        int nMonate;
                        ((cylatroStatistikControlItem)cbX.SelectedItem).cSQLSelect = "SUBSTRING(DATENAME(MONTH, XFillerTable.XFiller), 1, 3) + ' ' + CONVERT(VARCHAR, DATEPART(YEAR, XFillerTable.XFiller)) AS X";
                        // Rows are counted only when the years are more than one apart. For
                        // example, Nov 2020 to Feb 2023 gives (2023-2020-1)*12 = 24, plus
                        // 12-(11-1) = 2, plus 2, for 28 months.
                        if (dBis.Year - dVon.Year > 1)
                        {
                            nMonate = (dBis.Year - dVon.Year - 1) * 12;
                            nFillerTableRows = nMonate + (12 - (dVon.Month - 1)) + dBis.Month;
                        }
                    }
                    break;
                case "Kalenderwoche":
                    if (dVon.Year == dBis.Year)
                        ((cylatroStatistikControlItem)cbX.SelectedItem).cSQLSelect = "DATEPART(ISO_WEEK, XFillerTable.XFiller) AS X";
                    else
                    {
                        ((cylatroStatistikControlItem)cbX.SelectedItem).cSQLSelect = "Convert(VARCHAR, DATEPART(ISO_WEEK, XFillerTable.XFiller)) + '.' + Convert(VARCHAR, DATEPART(yy, XFillerTable.XFiller)) AS X";
                        // Across years, the row count is the number of whole weeks. For example, 1
                        // Dec 2022 to 31 Jan 2023 is 61 days, and 61/7 gives 8.
                        nFillerTableRows = (dBis - dVon).Days / 7;
                    }
                    break;
                case "Tag":
                    if (dVon.Year == dBis.Year)
                    {
                        // Within one month, the day number alone is unique. Across months, the
                        // label becomes day.month, and across years, SQL Server date style 104
                        // (dd.mm.yyyy) is used.
                        if (dVon.Month != dBis.Month)
                        {
                            ((cylatroStatistikControlItem)cbX.SelectedItem).cSQLSelect = "Convert(varchar,DATEPART(dd, XFillerTable.XFiller)) + '.' + Convert(varchar,DATEPART(mm, XFillerTable.XFiller)) AS X";
                            // This is the day difference, not an inclusive count; for example, 1
                            // Jan to 31 Mar gives 89.
                            nFillerTableRows = (dBis - dVon).Days;
                        }
                        else
                            ((cylatroStatistikControlItem)cbX.SelectedItem).cSQLSelect = "Convert(varchar,DATEPART(dd, XFillerTable.XFiller)) AS X";
                    }
                    else
                    {
                        ((cylatroStatistikControlItem)cbX.SelectedItem).cSQLSelect = "Convert(varchar,XFillerTable.XFiller,104) AS X";
                        nFillerTableRows = (dBis - dVon).Days;
                    }
                    break;
                default:
                    break;
            }


            // Same rules for the series entry, without the alias. Because this switch runs second,
            // it overwrites any row count from the X switch whenever it sets one.
            switch (cbSeries.Text)
            {
                case "Monat":
                    if (dVon.Year == dBis.Year)
                        ((cylatroStatistikControlItem)cbSeries.SelectedItem).cSQLSelect = "SUBSTRING(DATENAME(MONTH, XFillerTable.XFiller), 1, 3)";
                    else
                    {
                        int nMonate;
                        ((cylatroStatistikControlItem)cbSeries.SelectedItem).cSQLSelect = "SUBSTRING(DATENAME(MONTH, XFillerTable.XFiller), 1, 3) + ' ' + CONVERT(VARCHAR, DATEPART(YEAR, XFillerTable.XFiller))";
                        // Unlike the X branch, adjacent years are counted too. For example, Nov
                        // 2022 to Feb 2023 gives 0 + 2 + 2 = 4 months.
                        nMonate = (dBis.Year - dVon.Year <= 1) ? 0 : (dBis.Year - dVon.Year - 1) * 12;
                        nFillerTableRows = nMonate + (12 - (dVon.Month - 1)) + dBis.Month;
                    }
                    break;
                case "Kalenderwoche":
                    if (dVon.Year == dBis.Year)
                        ((cylatroStatistikControlItem)cbSeries.SelectedItem).cSQLSelect = "DATEPART(ISO_WEEK, XFillerTable.XFiller)";
                    else
                    {
                        ((cylatroStatistikControlItem)cbSeries.SelectedItem).cSQLSelect = "Convert(VARCHAR, DATEPART(ISO_WEEK, XFillerTable.XFiller)) + '.' + Convert(VARCHAR, DATEPART(yy, XFillerTable.XFiller))";
                        nFillerTableRows = (dBis - dVon).Days / 7;
                    }
                    break;
                case "Tag":
                    if (dVon.Year == dBis.Year)
                    {
                        if (dVon.Month != dBis.Month)
                        {
                            ((cylatroStatistikControlItem)cbSeries.SelectedItem).cSQLSelect = "Convert(varchar,DATEPART(dd, XFillerTable.XFiller)) + '.' + Convert(varchar,DATEPART(mm, XFillerTable.XFiller))";
                            nFillerTableRows = (dBis - dVon).Days;
                        }
                        else
                            ((cylatroStatistikControlItem)cbSeries.SelectedItem).cSQLSelect = "Convert(varchar,DATEPART(dd, XFillerTable.XFiller))";
                    }
                    else
                    {
                        ((cylatroStatistikControlItem)cbSeries.SelectedItem).cSQLSelect = "Convert(varchar,XFillerTable.XFiller,104)";
                        nFillerTableRows = (dBis - dVon).Days;
                    }
                    break;
                default:
                    break;
            }

            // With no time-based axis, or with a range inside one year where no count is set, the
            // count stays 0 and the chart type is not changed.
            if (nFillerTableRows > nMaxWertFuerLinienDiagramm)
                cbDiagrammTyp.Text = "Liniendiagramm";
        }

        /// <summary>
        /// Equal from and till dates are allowed; only a reversed range disables the start button.
        /// </summary>
        private void validateTimeSettings()
        {
            btnAuswertungStarten.Enabled = ((tbFrom.Value <= tbTill.Value) ? true : false);
        }

        /// <summary>
        /// Builds the colour rules for the pivot list view and passes them in one call. Series
        /// columns can get their chart colour, while the total and average columns and rows get
        /// fixed light blue and light green.
        /// </summary>
        private void setPivotListViewColors(SeriesCollection lSeries)
        {
            int zaehler = 1;

            List<cylatroListViewExColor> lColors = new List<cylatroListViewExColor>();
            cylatroListViewExColor oColor;
            if (lSeries != null)
            {
                // Counts the trailing total and average columns, from 0 to 2, so that the loop
                // below skips them.
                int iHeaderOffset = 0;
                if (cbGesamtWerteAnzeigen.Checked)
                    iHeaderOffset++;
                if (cbDurchschnittswerteAnzeigen.Checked)
                    iHeaderOffset++;

                foreach (cylatroListViewExHeader oHeader in lvSeries.getEnabledHeader())
                {
                    // Only headers between ID 2 and count minus the offset whose name matches a
                    // chart series are coloured. For example, with 6 enabled headers and both
                    // extras shown, IDs 2 to 4 qualify.
                    if (oHeader.HeaderID > 1 &&
                        oHeader.HeaderID <= (lvSeries.getEnabledHeader().Count - iHeaderOffset) &&
                        lSeries.FindByName(oHeader.Name) != null)
                    {
                        // The expression compares the X entry's name with 'Summe' and 'Ø' and
                        // yields 2, 3 or 1, which match the sub-colour IDs added below.
                        oColor = new cylatroListViewExColor(zaehler,
                            oHeader.HeaderID,
                            lvSeries.ListViewID,
                            "Auffaecherung",
                            "",
                            "IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Summe', 2, IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Ø', 3, 1))");

                        // The series colour, sub-colour 1, is added only when table colouring is
                        // on. Otherwise only the total and average cases are coloured.
                        if (cbTabelleEinfaerben.Checked)
                            oColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, lSeries[oHeader.Name].Color, "1", "Auffaecherung"));
                        oColor.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.LightBlue, "2", "Gesamt"));
                        oColor.lSubColors.Add(new cylatroListViewExSubColorObject(3, Color.LightGreen, "3", "Ø"));

                        lColors.Add(oColor);
                        zaehler++;
                    }
                }
            }

            int nCount;
            if (cbGesamtWerteAnzeigen.Checked)
            {
                // When both extras are shown, the total column is second to last and the average
                // column is last. For example, with 6 headers the total column is 5 and the
                // average column is 6.
                nCount = cbDurchschnittswerteAnzeigen.Checked ? lvSeries.getEnabledHeader().Count - 1 : lvSeries.getEnabledHeader().Count;
                oColor = new cylatroListViewExColor(1,
                    nCount,
                    lvSeries.ListViewID,
                    "Gesamt Spalte",
                    "",
                    "IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Summe', 1, IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Ø', 0, 1))");
                oColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightBlue, "1", "Gesamt"));

                lColors.Add(oColor);

                if (cbDurchschnittswerteAnzeigen.Checked)
                {
                    // With both extras shown, this extra rule colours the average column blue in
                    // the 'Summe' case, and the expression yields 0 otherwise.
                    oColor = new cylatroListViewExColor(1,
                        lvSeries.getEnabledHeader().Count,
                        lvSeries.ListViewID,
                        "Gesamt Spalte",
                        "",
                        "IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Summe', 1, IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Ø', 0, 0))");
                    oColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightBlue, "1", "Gesamt"));

                    lColors.Add(oColor);
                }
            }
            if (cbDurchschnittswerteAnzeigen.Checked)
            {
                oColor = new cylatroListViewExColor(2,
                    lvSeries.getEnabledHeader().Count,
                    lvSeries.ListViewID,
                    "Ø",
                    "",
                    "IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Summe', 0, IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Ø', 1, 1))");
                oColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightGreen, "1", "Ø"));

                lColors.Add(oColor);

                if (cbGesamtWerteAnzeigen.Checked)
                {
                    // The checkbox is known to be checked here, so the column is always count-1,
                    // the total column, coloured green in the 'Ø' case.
                    oColor = new cylatroListViewExColor(2,
                        cbGesamtWerteAnzeigen.Checked ? lvSeries.getEnabledHeader().Count - 1 : lvSeries.getEnabledHeader().Count,
                        lvSeries.ListViewID,
                        "Ø",
                        "",
                        "IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Summe', 0, IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Ø', 1, 0))");
                    oColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightGreen, "1", "Ø"));

                    lColors.Add(oColor);
                }
            }

            // Rule for column 0: the expression gives 1 (blue) for 'Summe' and 2 (green) for 'Ø';
            // any other name gives 0.
            oColor = new cylatroListViewExColor(3,
                0,
                lvSeries.ListViewID,
                "Gesamt Summe",
                "",
                "IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Summe', 1, IIF('" + ((cylatroStatistikControlItem)cbX.SelectedItem).cName + "' = 'Ø', 2, 0))");
            oColor.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightBlue, "1", "Summe"));
            oColor.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.LightGreen, "2", "Ø"));

            lColors.Add(oColor);

            this.lvSeries.setListViewColors(lColors);
        }

        /// <summary>
        /// Refills the chart type list, clearing it first so that repeated calls do not add
        /// duplicates. Pie and Kagi are offered only when no series is chosen (index 0). The first
        /// entry, Column, is always preselected.
        /// </summary>
        private void setChartTypes()
        {
            cbDiagrammTyp.Items.Clear();

            cbDiagrammTyp.Items.Add(new DiagrammTyp(SeriesChartType.Column));
            cbDiagrammTyp.Items.Add(new DiagrammTyp(SeriesChartType.StackedColumn));
            cbDiagrammTyp.Items.Add(new DiagrammTyp(SeriesChartType.FastLine));
            cbDiagrammTyp.Items.Add(new DiagrammTyp(SeriesChartType.Bar));
            cbDiagrammTyp.Items.Add(new DiagrammTyp(SeriesChartType.StackedBar));
            cbDiagrammTyp.Items.Add(new DiagrammTyp(SeriesChartType.Spline));
            if (this.cbSeries.SelectedIndex == 0)
            {
                cbDiagrammTyp.Items.Add(new DiagrammTyp(SeriesChartType.Pie));
                cbDiagrammTyp.Items.Add(new DiagrammTyp(SeriesChartType.Kagi));
            }

            cbDiagrammTyp.SelectedIndex = 0;
        }

        /// <summary>
        /// Appends eleven name/value entries, each tied to the template's key and given a sort
        /// value from 100 to 1100 in steps of 100. Booleans are stored as "True" or "False", and
        /// the slider values are stored as integers in text form. The "Transparent" entry holds the
        /// transparency slider value, not the cbTransparent checkbox.
        /// </summary>
        private void saveChartSettings(cylatroStatistikvorlage oVorlage)
        {
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("3DAktiv", cb3dAktivieren.Checked.ToString(), oVorlage.kStatistikVorlage, 100));
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("TRENDANZEIGEN", cbShowTrendLine.Checked.ToString(), oVorlage.kStatistikVorlage, 200));
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("Transparent", trbTransparenz.Value.ToString(), oVorlage.kStatistikVorlage, 300));
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("RotationHorizontal", trbRotationHorizontal.Value.ToString(), oVorlage.kStatistikVorlage, 400));
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("Linienbreite", trbLinienBreite.Value.ToString(), oVorlage.kStatistikVorlage, 500));
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("RotationVertikal", trbRotationVertikal.Value.ToString(), oVorlage.kStatistikVorlage, 600));
            // The chart type is stored as the numeric value of its SeriesChartType, so loading has
            // to convert that number back to the enum.
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("Diagrammtyp", Convert.ToInt32(((DiagrammTyp)cbDiagrammTyp.SelectedItem).Value).ToString(), oVorlage.kStatistikVorlage, 700));
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("GRAPHENTIEFE", trbTiefenGraph.Value.ToString(), oVorlage.kStatistikVorlage, 800));
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("KOORDINATENTIEFE", trbTiefenKoordinaten.Value.ToString(), oVorlage.kStatistikVorlage, 900));
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("PERSPEKTIVE", trbPerspektive.Value.ToString(), oVorlage.kStatistikVorlage, 1000));
            oVorlage.ChartEinstellungen.Add(new cylatroStatistikvorlagecharteinstellung("SaeulenStattBalken", cbShowCylinders.Checked.ToString(), oVorlage.kStatistikVorlage, 1100));
        }
    }
}
