/*
 * Provides the settings dialog for a WorkflowAktionProduktionsDispositionLoeschen action: an info
 * label plus one comment text box that can hold a DotLiquid template. initializeBindings runs the
 * base bindings, then creates the comment field and pairs it with the action's properties. The
 * dialog's Hinweis and UseDotLiquidHinweis properties read and write that field through
 * dictionaries keyed by FieldNameComment.
 */
using System;
using System.Windows.Forms;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core;
using prireTec.classes.solsaTec;
using System.ComponentModel;

namespace melveFen.Workflows.Konfiguration
{
	public class WorkflowAktionProduktionsDisposionLoeschenKonfigurator : melveFen.Forms.Workflows.WorkflowAktionConfigurator
	{
		/// <summary>
		/// Shared key for the text box and DotLiquid item dictionaries; it must match the name
		/// given to BindDotLiquidTextbox, or the property lookups find no entry.
		/// </summary>
		private const string FieldNameComment = "Hinweis";

        WorkflowAktionProduktionsDispositionLoeschen Aktion
        {
            // The cast fails if DataSource holds another action type.
            get { return (WorkflowAktionProduktionsDispositionLoeschen)DataSource; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Hinweis
        {
            get
            {
                // Only works after initializeBindings has created the field under this key.
                return this._textBoxen[FieldNameComment].Text;
            }
            set
            {
                this._textBoxen[FieldNameComment].Text = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidHinweis
        {
            get
            {
                return this._dotLiquidDialogItems[FieldNameComment].IsLiquidProperty;
            }
            set
            {
                this._dotLiquidDialogItems[FieldNameComment].IsLiquidProperty = value;
            }
        }

        public WorkflowAktionProduktionsDisposionLoeschenKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
        }

        protected override void initializeBindings()
        {
            base.initializeBindings();
            // The workflow object's type is handed to the template field.
            Type workflowObjektType = evneRelObjektList.Instance.GetWorkflowObjektTyp(base.Workflow.WorkflowObjectId);

            this.AddLabel("Nur nicht begonnene Dispositionen können berücksichtigt werden.", "produzierbareInfo", true);
            
            // Pairs the action's Hinweis and template flag with this dialog's properties of the
            // same names.
            this.BindDotLiquidTextbox(FieldNameComment, "Hinweis:", workflowObjektType,
                () => this.Aktion.Hinweis,
                () => this.Hinweis,
                () => this.Aktion.UseDotLiquidHinweis,
                () => this.UseDotLiquidHinweis);
        }
    }
}
