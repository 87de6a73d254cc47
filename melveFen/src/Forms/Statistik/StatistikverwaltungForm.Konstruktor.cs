/*
 * Sets up the statistics management form and handles its filter, chart, export and drag-and-drop
 * events. The constructor caches every designer filter tab by name, clears the tab control, and
 * puts the chart and a hidden "no data" label into the chart panel. Chart appearance handlers act
 * only on series whose Tag holds their base colour. Result exports read the pivot rows of
 * oStatistikVorlage and pass them to a writer delegate. Dragging a template onto a folder goes
 * through oGezogeneVorlage, which ItemDrag sets and the drop handlers clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using talteNor.Statistik;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Statistik
{
    public partial class StatistikverwaltungForm
    {
        private readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(StatistikverwaltungForm));
        private System.ComponentModel.IContainer components;
        private readonly StatistikExecutingMode _executingMode;
        /// <summary>
        /// Holds every designer tab page by its Name. It is filled before TabPagesZurücksetzen
        /// empties the tab control, so pages taken off the control can still be found and re-added
        /// by loadTabpages.
        /// </summary>
        private readonly Dictionary<string, TabPage> lEinstellungenTabPages;
        private readonly cylatroChart oChart;
        private readonly Label lblNoItemsFound = new Label();
        /// <summary>
        /// Templates for back and forward navigation; loadNextVorlage and loadPreviousVorlage move
        /// oStatistikVorlagenNode along this list and copy its value into StatistikVorlage.
        /// </summary>
        private readonly LinkedList<cylatroStatistikvorlage> lStatistikVorlagen = new LinkedList<cylatroStatistikvorlage>();
        private LinkedListNode<cylatroStatistikvorlage> oStatistikVorlagenNode;
        private List<cylatroStatistikControlTab> lStatistikControlTabs = new List<cylatroStatistikControlTab>();
        /// <summary>
        /// Current evaluation type; while it is null, Zusammenfassung writes no type line and
        /// btnResetFilter leaves the tab control empty.
        /// </summary>
        private cylatroStatistikauswertungstyp Statistikauswertungstyp;
        private cylatroStatistikvorlage StatistikVorlage;
        /// <summary>
        /// Source of the exported result rows; while it is null, ErgebnisExportieren returns
        /// without opening a dialog.
        /// </summary>
        private cylatroStatistikvorlage oStatistikVorlage;
        private cylatroStatistikvorlage _oVorlage;
        private bool bSeriesOrXAllReadyChanged;
        /// <summary>
        /// Tree node taken from tvVorlagen by ItemDrag; tvOrdner_DragOver allows a move only while
        /// it is set, and both drop handlers reset it to null.
        /// </summary>
        private TreeNode oGezogeneVorlage;

        /// <summary>Ab so vielen Zeilen der Zeitachse wird ein Liniendiagramm gezeigt.</summary>
        private const int nMaxWertFuerLinienDiagramm = 31;

        /// <summary>
        /// Opens the statistics management. The filter tabs are kept by name and shown per
        /// evaluation type; the chart fills the chart panel.
        /// </summary>
        public StatistikverwaltungForm(StatistikExecutingMode executingMode)
        {
            // Must run first, because the following lines read tcEinstellungen and pnChart.
            this.InitializeComponent();
            this._executingMode = executingMode;
            // ToDictionary throws if two designer tabs share a Name.
            this.lEinstellungenTabPages = this.tcEinstellungen.TabPages.Cast<TabPage>().ToDictionary(p => p.Name);
            this.oChart = new cylatroChart(true);
            // Both the chart and the label fill pnChart; the label starts hidden.
            this.lblNoItemsFound.Dock = this.oChart.Dock = DockStyle.Fill;
            this.lblNoItemsFound.Text = "Für die von Ihnen getroffene Auswahl (z.B. Zeitraum) stehen keine Daten zur Verfügung.";
            this.lblNoItemsFound.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNoItemsFound.Visible = false;
            this.pnChart.Controls.Add(this.oChart);
            this.pnChart.Controls.Add(this.lblNoItemsFound);
            // The tab control stays empty until loadTabpages adds the tabs of a chosen type.
            this.TabPagesZurücksetzen();
            this.setChartTypes();
            this.loadTreeViews();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Takes every filter tab off the settings tab control; loadTabpages adds the ones of the type.</summary>
        private void TabPagesZurücksetzen()
        {
            this.tcEinstellungen.TabPages.Clear();
        }

        /// <summary>Doubles single quotes, so a value can stand inside a quoted SQL literal.</summary>
        private static string EscapeText(string cText)
        {
            // A null text becomes empty; for example, it's becomes it''s.
            return (cText ?? "").Replace("'", "''");
        }

        /// <summary>
        /// The run in words: evaluation type, axis, split and period, then for each filter tab the
        /// entries checked in its enabled lists.
        /// </summary>
        private string Zusammenfassung
        {
            get
            {
                StringBuilder oText = new StringBuilder();
                // Gives a line such as "<type name> pro <text of cbX>".
                if (this.Statistikauswertungstyp != null)
                    oText.AppendLine(this.Statistikauswertungstyp.cName + " pro " + this.cbX.Text);
                // Index 0 is the "Nicht auffächern" entry, so the split is mentioned only when a
                // real series is chosen.
                if (this.cbSeries.SelectedIndex > 0)
                    oText.AppendLine("aufgefächert nach " + this.cbSeries.Text);
                oText.AppendLine("Zeitraum: " + this.cbTime.Text + " (" + this.tbFrom.Text + " - " + this.tbTill.Text + ")");
                foreach (TabPage oSeite in this.tcEinstellungen.TabPages)
                {
                    if (oSeite == this.tpZusammenfassung)
                        continue;
                    // Steuerelemente also reaches lists inside nested containers; disabled lists
                    // and lists with nothing checked are left out, and checked items are joined by
                    // their ToString.
                    foreach (CheckedListBox oListe in Steuerelemente(oSeite).OfType<CheckedListBox>().Where(l => l.Enabled && l.CheckedItems.Count > 0))
                        oText.AppendLine(oSeite.Text + ": " + string.Join(", ", oListe.CheckedItems.Cast<object>()));
                }
                return oText.ToString();
            }
        }

        /// <summary>
        /// Walks the tree depth first, yielding each child before its own descendants; results are
        /// produced lazily as the caller enumerates.
        /// </summary>
        private static IEnumerable<Control> Steuerelemente(Control oControl)
        {
            foreach (Control oKind in oControl.Controls)
            {
                yield return oKind;
                foreach (Control oEnkel in Steuerelemente(oKind))
                    yield return oEnkel;
            }
        }

        private void btnResetFilter_Click(object sender, EventArgs e)
        {
            // Rebuilds the shown tabs for the current type; with no type selected the tab control
            // stays empty.
            this.loadTabpages(this.Statistikauswertungstyp);
        }

        private void btnResetChartEinstellungen_Click(object sender, EventArgs e)
        {
            this.resetChartEinstellungen();
        }

        private void cbGesamtWerteAnzeigen_Clicked(object sender, EventArgs e)
        {
            // Both display options take effect by running the evaluation again through
            // AuswertungStarten.
            this.AuswertungStarten(0);
        }

        private void cbDurchschnittswerteAnzeigen_Clicked(object sender, EventArgs e)
        {
            this.AuswertungStarten(0);
        }

        private void cbShowCylinders_CheckedChanged(object sender, EventArgs e)
        {
            // Only series with a Tag are changed; the transparency handler casts that Tag to
            // Color, so it marks data series and keeps their base colour.
            foreach (Series oSerie in this.oChart.Series.Where(s => s.Tag != null))
                oSerie["DrawingStyle"] = this.cbShowCylinders.Checked ? "Cylinder" : "Default";
        }

        private void cbTransparent_CheckedChanged(object sender, EventArgs e)
        {
            this.trbTransparenz.Enabled = this.cbTransparent.Checked;
            // Calling the scroll handler applies or removes the transparency at once instead of
            // waiting for the next slider move.
            this.trbTransparenz_Scroll(sender, e);
        }

        /// <summary>A value above 0 is the alpha of every data series; off or 0 restores the series' own colour.</summary>
        private void trbTransparenz_Scroll(object sender, EventArgs e)
        {
            // FromArgb replaces only the alpha; for example, slider value 128 gives the base
            // colour at alpha 128, while 0 or an unchecked box gives back the base colour itself.
            foreach (Series oSerie in this.oChart.Series.Where(s => s.Tag != null))
                oSerie.Color = this.cbTransparent.Checked && this.trbTransparenz.Value > 0 ? Color.FromArgb(this.trbTransparenz.Value, (Color)oSerie.Tag) : (Color)oSerie.Tag;
        }

        private void trbLinienBreite_Scroll(object sender, EventArgs e)
        {
            foreach (Series oSerie in this.oChart.Series.Where(s => s.Tag != null))
                oSerie.BorderWidth = this.trbLinienBreite.Value;
        }

        private void cbTabelleEinfaerben_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking passes an empty colour list; refreshData redraws the table in both cases.
            if (this.cbTabelleEinfaerben.Checked)
                this.setPivotListViewColors(this.oChart.Series);
            else
                this.lvSeries.setListViewColors(new List<talteNor.cylatroListViewEx.cylatroListViewExColor>());
            this.lvSeries.refreshData(true);
        }

        private void clbArtikelzustände_EnabledChanged(object sender, EventArgs e)
        {
            // The items are rebuilt each time the list becomes enabled, so earlier checks are
            // lost; the query takes the state names of the standard language, sorted by name.
            if (this.clbArtikelzustände.Enabled)
            {
                this.clbArtikelzustände.Items.Clear();
                cylatroObjectList<cylatroZustandsprache> lZustaende = new cylatroObjectList<cylatroZustandsprache>();
                lZustaende.fillListFromDB("SELECT tZustandSprache.* FROM tZustandSprache JOIN tSprache ON tSprache.kSprache = tZustandSprache.kSprache AND tSprache.nStandard = 1 ORDER BY tZustandSprache.cName", true);
                foreach (cylatroZustandsprache oZustand in lZustaende)
                    this.clbArtikelzustände.Items.Add(new cylatroClbItem(oZustand, "cName"));
            }
        }

        private void rbAlleArtikelzuständeBerücksichtigen_CheckedChanged(object sender, EventArgs e)
        {
            // These three handlers keep one option checked by clearing the other two; the list is
            // disabled for all states and enabled for both selective options, which reloads it
            // when it was disabled.
            if (this.rbAlleArtikelzuständeBerücksichtigen.Checked)
            {
                this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Checked = false;
                this.rbAusgewählteArtikelzuständeIgnorieren.Checked = false;
                this.clbArtikelzustände.Enabled = false;
            }
        }

        private void rbNurAusgewählteArtikelzuständeBerücksichtigen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Checked)
            {
                this.rbAlleArtikelzuständeBerücksichtigen.Checked = false;
                this.rbAusgewählteArtikelzuständeIgnorieren.Checked = false;
                this.clbArtikelzustände.Enabled = true;
            }
        }

        private void rbAusgewählteArtikelzuständeIgnorieren_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbAusgewählteArtikelzuständeIgnorieren.Checked)
            {
                this.rbAlleArtikelzuständeBerücksichtigen.Checked = false;
                this.rbNurAusgewählteArtikelzuständeBerücksichtigen.Checked = false;
                this.clbArtikelzustände.Enabled = true;
            }
        }

        private void rbArtikeltypAuswahlAlle_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the state options: the checked article type clears the other two.
            if (this.rbArtikeltypAuswahlAlle.Checked)
                this.rbArtikeltypAuswahlNurStueckliste.Checked = this.rbArtikeltypAuswahlKeineStuecklisteAlle.Checked = false;
        }

        private void rbArtikeltypAuswahlNurStueckliste_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbArtikeltypAuswahlNurStueckliste.Checked)
                this.rbArtikeltypAuswahlAlle.Checked = this.rbArtikeltypAuswahlKeineStuecklisteAlle.Checked = false;
        }

        private void rbArtikeltypAuswahlKeineStuecklisteAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbArtikeltypAuswahlKeineStuecklisteAlle.Checked)
                this.rbArtikeltypAuswahlAlle.Checked = this.rbArtikeltypAuswahlNurStueckliste.Checked = false;
        }

        private void tbFrom_ValueChanged(object sender, EventArgs e)
        {
            // A picked date runs the same handler as leaving the field.
            this.tbFrom_Validated(sender, e);
        }

        private void tbTill_ValueChanged(object sender, EventArgs e)
        {
            this.tbTill_Validated(sender, e);
        }

        /// <summary>The TOP limit of the chosen X entry follows the number box.</summary>
        private void nudTop_ValueChanged(object sender, EventArgs e)
        {
            // Only when the box is enabled and the selection is a control item; cTOP is kept as
            // text, for example 10 becomes "10".
            if (this.nudTop.Enabled && this.cbX.SelectedItem is cylatroStatistikControlItem oX)
                oX.cTOP = Convert.ToInt32(this.nudTop.Value).ToString();
        }

        private void tcEinstellungen_Resize(object sender, EventArgs e)
        {
            this.tcEinstellungen.Invalidate();
        }

        private void tsmiVorlageSpeichern_Click(object sender, EventArgs e)
        {
            this.VorlageSpeichern();
        }

        private void tsmiVorlageImportieren_Click(object sender, EventArgs e)
        {
            this.VorlageImportieren();
        }

        private void tsmiVorlageExportieren_Click(object sender, EventArgs e)
        {
            this.VorlageExportieren();
        }

        /// <summary>The "Vorlage exportieren" split button exports the loaded template.</summary>
        private void cmsExport_ItemClicked(object sender, EventArgs e)
        {
            this.VorlageExportieren();
        }

        /// <summary>Writes the result table (the pivot rows of the last run) as CSV, separated by semicolons.</summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.ErgebnisExportieren("CSV Datei (*.csv)|*.csv", (lZeilen, cDatei) =>
            {
                // Column names come from the properties of the first row; with no rows the file
                // gets only an empty header line.
                List<string> lSpalten = lZeilen.Count > 0 ? lZeilen[0].GetProperties().Select(p => p.Name).ToList() : new List<string>();
                List<string> lText = new List<string> { string.Join(";", lSpalten) };
                // Each row lists its values in header order, for example header "A;B" followed by
                // "1;2".
                lText.AddRange(lZeilen.Select(oZeile => string.Join(";", lSpalten.Select(c => oZeile.get(c, true)))));
                // Encoding.UTF8 writes a byte order mark at the start of the file.
                File.WriteAllLines(cDatei, lText, Encoding.UTF8);
            });
        }

        /// <summary>Writes the result table (the pivot rows of the last run) as XML.</summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.ErgebnisExportieren("XML Datei (*.xml)|*.xml", (lZeilen, cDatei) =>
            {
                cylatroObjectList<cylatroObject> lListe = new cylatroObjectList<cylatroObject>();
                // The rows are copied into a cylatroObjectList because convert2XML is called on
                // that list type.
                lZeilen.ForEach(lListe.Add);
                lListe.convert2XML(true).Save(cDatei);
            });
        }

        private void ErgebnisExportieren(string cFilter, Action<List<cylatroObject>, string> oSchreiben)
        {
            if (this.oStatistikVorlage == null)
                return;
            using (SaveFileDialog oDialog = new SaveFileDialog { Filter = cFilter, RestoreDirectory = true })
            {
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                    oSchreiben(((List<cylatroObject>)this.oStatistikVorlage.getPivotRows()).ToList(), oDialog.FileName);
            }
        }

        private void tvVorlagen_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Only nodes whose Tag is a template start a drag; DoDragDrop returns once the drag
            // ends.
            this.oGezogeneVorlage = e.Item as TreeNode;
            if (this.oGezogeneVorlage?.Tag is cylatroStatistikvorlage)
                this.tvVorlagen.DoDragDrop(this.oGezogeneVorlage, DragDropEffects.Move);
        }

        private void tvVorlagen_DragOver(object sender, DragEventArgs e)
        {
            // Dropping back onto the template tree is always refused.
            e.Effect = DragDropEffects.None;
        }

        private void tvVorlagen_DragDrop(object sender, DragEventArgs e)
        {
            this.oGezogeneVorlage = null;
        }

        private void tvOrdner_DragEnter(object sender, DragEventArgs e)
        {
            // Any tree node payload is accepted on entry; DragOver then narrows this down to real
            // folders.
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>A template can be dropped on a folder of the user's own (key above 0).</summary>
        private void tvOrdner_DragOver(object sender, DragEventArgs e)
        {
            TreeNode oZiel = this.tvOrdner.GetNodeAt(this.tvOrdner.PointToClient(new Point(e.X, e.Y)));
            // The synthetic root has key 0 and gives None; a folder with key 5 gives Move.
            e.Effect = this.oGezogeneVorlage != null && (oZiel?.Tag as cylatroStatistikvorlageordner)?.kStatistikVorlageOrdner > 0 ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>Moves the dragged template into the folder it is dropped on and shows that folder.</summary>
        private void tvOrdner_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode oZiel = this.tvOrdner.GetNodeAt(this.tvOrdner.PointToClient(new Point(e.X, e.Y)));
            // The same three checks as DragOver are repeated, because a drop can still land on an
            // invalid node.
            if (this.oGezogeneVorlage?.Tag is cylatroStatistikvorlage oVorlage && oZiel?.Tag is cylatroStatistikvorlageordner oOrdner && oOrdner.kStatistikVorlageOrdner > 0)
            {
                oVorlage.kStatistikVorlageOrdner = oOrdner.kStatistikVorlageOrdner;
                // The new folder key is written to the database before the view changes.
                oVorlage.updateInDB();
                this.tvOrdner.SelectedNode = oZiel;
                // Selecting the target and reloading its templates shows the moved template in its
                // new folder.
                this.loadVorlagen(oOrdner.kStatistikVorlageOrdner);
            }
            // Cleared whether or not the move took place, so the next drag starts fresh.
            this.oGezogeneVorlage = null;
        }
    }
}
