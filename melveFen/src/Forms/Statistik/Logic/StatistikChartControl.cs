/*
 * Draws an evaluation result as a chart: each series of the result becomes a chart series with a
 * point per row, styled by the template's view and 3D settings. The control also offers zoom on
 * the X axis and saving as PNG. Setting the template or the title, a new result in the template,
 * and creation of the handle all go through Zeichne. Zeichne announces KannZoomen and redraws only
 * once a handle exists. Each redraw rebuilds series, titles and legend from scratch.
 */
using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen;
using melveFen.Forms.Statistik.StatistikChart;
using privaNix;

namespace melveFen.Forms.Statistik.Logic;

/// <summary>
/// The chart of an evaluation: a series for each column of values of the result, a point for each row, drawn as the
/// view settings say, with its context menu and zoom. The chart is drawn once the control exists on screen (its
/// handle), and again with each new result.
/// </summary>
[ToolboxItem(false)]
public class StatistikChartControl : cylatroUserControl, INotifyPropertyChanged
{
    private readonly Chart _chart = new() { Dock = DockStyle.Fill };
    private ChartErgebnisVorlage _auswertungsvorlage;
    private string _chartTitleText = string.Empty;

    public StatistikChartControl()
    {
        ChartContextMenu = new ChartContextMenuModel();
        ChartContextMenu.SaveAction.Run += (_, _) => SaveChartImage();
        _chart.ContextMenuStrip = ChartContextMenu;
        Controls.Add(_chart);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public ChartContextMenuModel ChartContextMenu { get; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ChartErgebnisVorlage Auswertungsvorlage
    {
        get => _auswertungsvorlage;
        set
        {
            // The handler moves from the old template to the new one, so a template that is no
            // longer shown cannot trigger redraws.
            if (_auswertungsvorlage != null) _auswertungsvorlage.PropertyChanged -= Auswertungsvorlage_PropertyChanged;
            _auswertungsvorlage = value;
            if (value != null) value.PropertyChanged += Auswertungsvorlage_PropertyChanged;
            ChartContextMenu.DataSource = value?.BausteinDiagrammAnsicht;
            Zeichne();
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string ChartTitleText
    {
        get => _chartTitleText;
        set
        {
            // Null is stored as an empty string, so the chart title and the suggested file name
            // are never null.
            _chartTitleText = value ?? string.Empty;
            Zeichne();
        }
    }

    /// <summary>Zooming needs a chart with points.</summary>
    public bool KannZoomen => _auswertungsvorlage?.SerienInhalte?.Matrix.Rows.Count > 0;

    public void ZoomIn()
    {
        Zoome(0.5);
    }

    public void ZoomOut()
    {
        Zoome(2);
    }

    public void ZoomReset()
    {
        // A count of 0 undoes every stored zoom step at once.
        if (_chart.ChartAreas.Count > 0) _chart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
    }

    /// <summary>The mouse wheel: turned away from the user zooms in, towards the user out.</summary>
    public void ZoomMouse(int delta)
    {
        if (delta > 0) ZoomIn();
        else if (delta < 0) ZoomOut();
    }

    /// <summary>Saves the chart as an image the user chooses.</summary>
    public void SaveChartImage()
    {
        using var dialog = new SaveFileDialog { Filter = "PNG|*.png", FileName = _chartTitleText };
        if (dialog.ShowDialog(this) == DialogResult.OK) _chart.SaveImage(dialog.FileName, ImageFormat.Png);
    }

    protected override void OnHandleCreated(EventArgs e)
    {
        base.OnHandleCreated(e);
        Zeichne();
    }

    private void Auswertungsvorlage_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only a new result redraws. Other changed properties of the template, such as the view
        // settings, leave the chart as it is.
        if (e.PropertyName == nameof(ChartErgebnisVorlage.SerienInhalte)) Zeichne();
    }

    private void Zoome(double faktor)
    {
        // Example with 20 rows. Unzoomed, ZoomIn shows 10 points from the view's left edge, then
        // 5. ZoomOut from 5 gives 10; from 10 it reaches 20, which is not below the row count, so
        // the zoom is reset. Math.Max stops zooming in at one point.
        if (_chart.ChartAreas.Count == 0 || !KannZoomen) return;
        var achse = _chart.ChartAreas[0].AxisX;
        var anzahl = _auswertungsvorlage.SerienInhalte.Matrix.Rows.Count;
        var sichtbar = achse.ScaleView.IsZoomed ? achse.ScaleView.Size : anzahl;
        var groesse = Math.Max(1, Math.Min(anzahl, sichtbar * faktor));
        if (groesse >= anzahl) achse.ScaleView.ZoomReset(0);
        else achse.ScaleView.Zoom(achse.ScaleView.ViewMinimum, achse.ScaleView.ViewMinimum + groesse);
    }

    private void Zeichne()
    {
        // Raised even before a handle exists, so anything bound to KannZoomen updates while the
        // chart is not yet drawn.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(KannZoomen)));
        if (IsHandleCreated) ZeichneDiagramm();
    }

    private void ZeichneDiagramm()
    {
        _chart.Series.Clear();
        _chart.Titles.Clear();
        if (_chart.ChartAreas.Count == 0) _chart.ChartAreas.Add(new ChartArea());
        _chart.Titles.Add(new Title(_chartTitleText));
        var liste = _auswertungsvorlage?.SerienInhalte;
        // Without a result the chart is drawn with no series, only its title.
        if (liste == null) return;

        var ansicht = _auswertungsvorlage.BausteinDiagrammAnsicht;
        var dreiD = _auswertungsvorlage.DreiDEinstellungen;
        _chart.ChartAreas[0].Area3DStyle.Enable3D = dreiD.DreidimensionalAktiv;
        foreach (var spalte in liste.Serien)
        {
            var serie = new Series(spalte.Name) { ChartType = ansicht.GlobalerDiagrammTyp.ChartDiagrammTyp, IsValueShownAsLabel = ansicht.DatenwerteAnzeigen };
            foreach (var zeile in liste.Matrix.Rows)
            {
                // X is the group's display text and Y the cell value as a double; 3 series over 12
                // rows give 36 points.
                serie.Points.AddXY(liste.Matrix.Gruppierungsspalte.AnzeigewertByRow(zeile.EindeutigeId), (double)liste.Matrix.GetWertOrDefault(zeile, spalte.Column));
            }

            _chart.Series.Add(serie);
        }

        _chart.Legends.Clear();
        if (ansicht.LegendeEinblenden) _chart.Legends.Add(new Legend());
    }
}
