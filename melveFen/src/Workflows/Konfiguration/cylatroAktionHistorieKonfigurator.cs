/*
 * Configuration form for a history action with a single text entry that can optionally be treated
 * as a DotLiquid template. The entry is bound to the action's Text and UseDotLiquidText, and a
 * hint about a 255 character limit is shown below it. TextValue and UseDotLiquidTextValue pass
 * straight through to controls looked up under the id "TextValue".
 */
using talteNor;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core;
using cylatroData = prireTec.classes.solsaTec;

namespace melveFen.Workflows.Konfiguration;

/// <summary>
/// Konfigurationsformular für die Aktion <see cref="cylatroAktionHistorie"/>
/// </summary>
public class cylatroAktionHistorieKonfigurator : WorkflowAktionConfigurator
{
    /// <inheritdoc />
    public cylatroAktionHistorieKonfigurator( cylatroData.evneRel workflow, cylatroAktion aktion )
        : base( workflow, aktion )
    {
    }

    /// <summary>
    /// Die eigentliche Aktion, als richtige Datenklasse.
    /// </summary>
    public cylatroAktionHistorie Aktion => (cylatroAktionHistorie)this.DataSource;

    /// <inheritdoc />
    protected override void initializeBindings()
    {
        base.initializeBindings();

        // The workflow's object type is looked up from its object id and handed to the DotLiquid
        // text box binding.
        var zwObjTyp = evneRelObjektList.Instance.GetWorkflowObjektTyp( this.Workflow.WorkflowObjectId );

        // Both the text and the DotLiquid flag are bound under the single id "TextValue", which
        // the two properties below use as their lookup key.
        this.BindDotLiquidTextbox(
            "TextValue",
            "Text:",
            zwObjTyp,
            () => this.Aktion.Text,
            () => this.TextValue,
            () => this.Aktion.UseDotLiquidText,
            () => this.UseDotLiquidTextValue
        );

        // The hint only states the limit; nothing in this form shortens or checks the text.
        this.AddLabel( "(Ein Eintrag ist auf 255 Zeichen begrenzt)", "TextHint", false );
    }

    /// <summary>
    /// Eingabe für den Text
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public string TextValue
    {
        // The key must match the id passed to BindDotLiquidTextbox.
        get => this._textBoxen[ "TextValue" ].Text;

        set => this._textBoxen[ "TextValue" ].Text = value;
    }

    /// <summary>
    /// DotLiquid Text verwenden?
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public bool UseDotLiquidTextValue
    {
        // The DotLiquid flag sits on a separate dialog item that shares the "TextValue" id with
        // the text box.
        get => this._dotLiquidDialogItems[ "TextValue" ].IsLiquidProperty;

        set => this._dotLiquidDialogItems[ "TextValue" ].IsLiquidProperty = value;
    }
}
