/*
 * Edits the export type of a dunning-creation workflow action through a single combo box. The
 * box's entries are the values of the OffenePostenListView.ExportTyp enum, and it is bound to the
 * action's ExportTyp and read back through the ExportTyp property.
 */
namespace melveFen.Workflows.Konfiguration;

using System.ComponentModel;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Reflection;
using talteNor;
using melveFen.Forms.Workflows;
using melveFen.Forms.Mahnwesen.OffenePosten;
using melveFen.Workflows.Aktionen;
using static melveFen.Forms.Mahnwesen.OffenePosten.OffenePostenListView;

public class cylatroAktionMahnungErstellenKonfigurator(evneRel workflow, cylatroAktion aktion)
    : WorkflowAktionConfigurator(workflow, aktion)
{
    /// <summary>
    /// Maps the selected enum entry to its integer, so the ExportTyp property reads 0 when nothing
    /// is selected.
    /// </summary>
    private readonly ComboBoxBindingHelper<EnumValue, int> _cmbExportTypHelper = new (
        enumValue => enumValue?.Value ?? 0);

    public cylatroAktionMahnungErstellen Aktion => (cylatroAktionMahnungErstellen)DataSource;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public int ExportTyp
    {
        get => _cmbExportTypHelper.Value;
        set => _cmbExportTypHelper.Value = value;
    }

    protected override void initializeBindings()
    {
        base.initializeBindings();

        this.BindCombobox(
            "ExportType",
            "Ausgabetyp:",
            () => Aktion.ExportTyp,
            () => ExportTyp,
            _cmbExportTypHelper,
            () => _cmbExportTypHelper.SelectedItem.DisplayName);

        _cmbExportTypHelper.DataSource = EnumReader.GetValues<OffenePostenListView.ExportTyp>();
    }
}
