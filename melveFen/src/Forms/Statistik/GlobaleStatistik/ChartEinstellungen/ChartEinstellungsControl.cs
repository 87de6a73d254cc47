/*
 * Shows a chart type chooser above the 3D settings control and writes the chosen type into the
 * assigned diagram view. The view's current type is put into the combo box when the view is
 * assigned, and later user choices go back into it. The 3D settings pass straight through to the
 * inner control's DataSource.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen;
using CYLATRO.Statistik.Oeffentlich.Baukaesten.ChartEinstellungen.Diagrammtypen;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.Controls;
using privaNix;

namespace melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen;

/// <summary>
/// The chart settings tab: the chart type of the view, and the 3D settings
/// (<see cref="DreiDEinstellungenControl"/>).
/// </summary>
[ToolboxItem(false)]
public class ChartEinstellungsControl : cylatroUserControl
{
    private readonly ComboBox _cbDiagrammTyp = new() { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
    private readonly DreiDEinstellungenControl _dreiD = new() { Dock = DockStyle.Fill };
    private BausteinDiagrammAnsicht _allgemeineEinstellungen;

    public ChartEinstellungsControl()
    {
        // The Fill control is added before the Top combo box, so WinForms docks the combo box
        // first and the 3D settings take the space that is left.
        Controls.Add(_dreiD);
        Controls.Add(_cbDiagrammTyp);
        // Setting the data source can raise SelectedIndexChanged while no view is assigned yet, so
        // nothing is written then.
        _cbDiagrammTyp.DataSource = Diagrammtypen.BaukastenDiagrammTypen.Alle.ToList();
        _cbDiagrammTyp.SelectedIndexChanged += (_, _) =>
        {
            if (_allgemeineEinstellungen != null && _cbDiagrammTyp.SelectedItem is BausteinDiagrammTyp typ) _allgemeineEinstellungen.GlobalerDiagrammTyp = typ;
        };
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public BausteinDiagrammAnsicht AllgemeineEinstellungen
    {
        get => _allgemeineEinstellungen;
        set
        {
            // Cleared first so that the SelectedIndexChanged raised by setting SelectedItem writes
            // neither into the old view nor back into the new one.
            _allgemeineEinstellungen = null;
            if (value != null) _cbDiagrammTyp.SelectedItem = value.GlobalerDiagrammTyp;

            _allgemeineEinstellungen = value;
        }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public BausteinDreidimensionaleEinstellungen DreiDEinstellungen
    {
        get => _dreiD.DataSource;
        set => _dreiD.DataSource = value;
    }
}
