/*
 * Configures a workflow action that adjusts production dispositions, offering only an info label
 * and a comment textbox whose text and DotLiquid flag are bound to the action's Hinweis and
 * UseDotLiquidHinweis. The public properties read the controls registered under FieldNameComment,
 * so initializeBindings has to run before they are used.
 */
namespace melveFen.Workflows.Konfiguration;

using talteNor;

using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core;

using prireTec.classes.solsaTec;

using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Windows.Forms;

[SuppressMessage("Minor Code Smell", "S3996:URI properties should not be strings", Justification = "Is a bool and not url.")]
public class WorkflowAktionProduktionsDisposionAnpassenKonfigurator : WorkflowAktionConfigurator
{
    private const string FieldNameComment = "Hinweis";

    public WorkflowAktionProduktionsDisposionAnpassenKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
    {
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Hinweis
    {
        get => ((Control)_textBoxen[FieldNameComment]).Text;
        set => ((Control)_textBoxen[FieldNameComment]).Text = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool UseDotLiquidHinweis
    {
        get => _dotLiquidDialogItems[FieldNameComment].IsLiquidProperty;
        set => _dotLiquidDialogItems[FieldNameComment].IsLiquidProperty = value;
    }

    /// <summary>
    /// Typed view of DataSource; an action of another type throws InvalidCastException on access.
    /// </summary>
    private WorkflowAktionProduktionsDispositionAnpassen Aktion => (WorkflowAktionProduktionsDispositionAnpassen)DataSource;

    protected override void initializeBindings()
    {
        base.initializeBindings();

        // Passed to BindDotLiquidTextbox together with the text and flag property pairs.
        var type = evneRelObjektList.Instance.GetWorkflowObjektTyp(Workflow.WorkflowObjectId);

        AddLabel("Nur nicht begonnene Dispositionen können berücksichtigt werden.", "produzierbareInfo", true);

        BindDotLiquidTextbox(FieldNameComment, "Hinweis:", type, () => Aktion.Hinweis, () => Hinweis, () => Aktion.UseDotLiquidHinweis, () => UseDotLiquidHinweis);
    }
}
