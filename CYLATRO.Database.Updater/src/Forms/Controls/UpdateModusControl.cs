using System;
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Actions;
using CYLATRO.Database.Update.Abstraction.Models;

namespace CYLATRO.Database.Updater.Forms.Controls;

public partial class UpdateModusControl : privaNix.cylatroUserControl
{
    private bool _isLocal;
    /// <summary>
    /// Appended to both client tooltips, so it must be set before InitializeToolTips runs in the
    /// constructor.
    /// </summary>
    private string _infoSimulate = "Wenn Sie zusätzlich die Option \"Update simulieren wählen\", wird das Update erst nach erfolgreichem Abschluss einer Simulation ausgeführt.";
    private readonly SimpleAction _getBackupPath = new SimpleAction();

    public UpdateModusControl()
    {
        InitializeComponent();
        InitializeToolTips();
        // Binding the browse button to the action lets callers attach the folder dialog through
        // GetBackupPath.
        _getBackupPath.Bind(btnDurchsuchen);

        // Starts as local so the backup group stays enabled until the caller sets IsLocal from the
        // actual server.
        _isLocal = true;

        // Path editing stays locked until the change-path checkbox is ticked, matching its
        // unchecked start state.
        txtBoxBackuppath.Enabled = false;
        btnDurchsuchen.Enabled = false;
    }




    /// <summary>
    /// Checkstatus des Backup-Path.
    /// </summary>
    public bool IscBoxChangePathChecked { get { return cBoxChangePath.Checked; } }
    /// <summary>
    /// Der zu verwendente Backup-Path. 
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string BackupPath
    {
        get { return txtBoxBackuppath.Text; }
        set { txtBoxBackuppath.Text = value; }
    }
    /// <summary>
    /// Für das CylatroUpdate wird überprüft, ob es sich um einen lokalen SQL-Server handlet.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool IsLocal
    {
        get { return _isLocal; }
        set
        {
            _isLocal = value;
            // Only the group box is toggled; the text box and browse button keep their own Enabled
            // state, which the change-path checkbox drives, so both conditions must hold for the
            // path to be editable.
            grpBoxBackuppath.Enabled = _isLocal;
        }
    }
    /// <summary>
    /// Abhängigkeit zu <see cref="UpdateMenue"/> dient der ermittlung der gewünschten Update-Aktion.
    /// </summary>
    public UpdateMenue UpdateMenueModel { get { return new UpdateMenue(IsSimulationChecked, IsCurrentMandantChecked, IsPerformanceoptimierungChecked, BackupPath); } }
    /// <summary>
    /// Öffnet einen Ordnerdialog zum definieren des gewünschten Serverpfad-Standort..
    /// </summary>
    /// <remarks>Abhängigkeit zu unserem Framework-Package talteNor.</remarks>
    public talteNor.Actions.ISimpleAction GetBackupPath { get { return _getBackupPath; } }
    /// <summary>
    /// Initalisierung als Nutzung für den Zusatz im Text des entsprechenden Controls.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string RBtnCurrentMandantText
    {
        get
        {
            return rBtnCurrentMandant.Text;
        }
        set
        {
            // The setter wraps the value in a fixed label, so the getter returns the full label
            // and not the value passed in; assigning the getter's result back nests the label
            // twice.
            rBtnCurrentMandant.Text = $"Aktuellen Torsatorn aktualisieren ({value})";
        }
    }




    /// <summary>
    /// CheckStatus für eine Simulation.
    /// </summary>
    private bool IsSimulationChecked { get { return cBoxSimulation.Checked; } }
    /// <summary>
    /// Ist die Performanceoptimierung ausgewählt.
    /// </summary>
    /// <returns>False = nicht gecheckt</returns>
    private bool IsPerformanceoptimierungChecked { get { return cBoxPerformanceoptimierung.Checked; } }
    /// <summary>
    /// Wird das Update für alle Torsatorn ausgeführt.
    /// </summary>
    /// <returns>False = nicht gecheckt</returns>
    private bool IsAllMandantsChecked { get { return rBtnAllMandants.Checked; } }
    /// <summary>
    /// Wird das Update nur für den aktuellen Torsatorn ausgeführt.
    /// </summary>
    /// <returns>False = nicht gecheckt</returns>
    private bool IsCurrentMandantChecked { get { return rBtnCurrentMandant.Checked; } }




    /// <summary>
    /// ToolTips werden hier gefüllt.
    /// </summary>
    private void InitializeToolTips()
    {
        var insAllTp = new ToolTip();
        var insCurTp = new ToolTip();
        var performanceTp = new ToolTip();
        var insPerformanceTp = new ToolTip();
        Disposed += (sender, e) => { insAllTp.Dispose(); insCurTp.Dispose(); performanceTp.Dispose(); insPerformanceTp.Dispose(); };

        insAllTp.SetToolTip(rBtnAllMandants, $"Das Update wird auf allen Torsatorn, einschließlich der EazyBusiness-Datenbank ausgeführt.{Environment.NewLine}{_infoSimulate}");
        insCurTp.SetToolTip(rBtnCurrentMandant, $"Das Update wird ausschließlich auf dem aktuell ausgewählten Torsatorn ausgeführt.{Environment.NewLine}{_infoSimulate}");
        performanceTp.SetToolTip(cBoxSimulation, $"Für die unter \"Torsatorn\" getroffene Auswahl, wird pro Mandant zunächst eine Simulation des Updates durchgeführt.{Environment.NewLine}Das eigentliche Update wird erst gestartet, wenn die Simulationen erfolgreich durchgeführt werden konnten.");
        insPerformanceTp.SetToolTip(cBoxPerformanceoptimierung, $"Um die Performance der Datenbank zu optimieren, wird nach erfolgreichem Update die Serverstatistik aktualisiert.{Environment.NewLine}(Es handelt sich dabei nicht um die Statistiken zu Aufträgen, Artikeln etc. in CYLATRO-Wawi).");
    }
    /// <summary>
    /// Check/Uncheck für den Checkbox: Der bisherige Backup-Pfad kann verändert werden.
    /// </summary>
    private void cBoxChangePath_CheckedChanged(object sender, EventArgs e)
    {
        // The text box and browse button always follow the checkbox together.
        txtBoxBackuppath.Enabled = cBoxChangePath.Checked;
        btnDurchsuchen.Enabled = cBoxChangePath.Checked;
    }
}
