/*
 * Configures a workflow action that puts articles on production disposition, backing each public
 * property with a form control that initializeBindings creates under a fixed field name.
 * initializeBindings adds info labels, a DotLiquid-capable comment textbox and checkboxes for
 * direct production of customizable and regular items, plus a stock reservation checkbox only
 * while its feature flag is active. Each bind call links an action property to the configurator
 * property of the same name, so the getters and setters only work after the matching control
 * exists.
 */
namespace melveFen.Workflows.Konfiguration
{
    using talteNor;

    using melveFen.Forms.Workflows;
    using melveFen.Workflows.Aktionen;
    using melveFen.Workflows.Core;

    using prireTec.classes.solsaTec;

    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.PPS.ProductionOrders.Core.Contracts;
    using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;

    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    [SuppressMessage("Minor Code Smell", "S3996:URI properties should not be strings", Justification = "Is a bool and not url.")]
    public class WorkflowAktionAufProduktionsDisposionKonfigurator : WorkflowAktionConfigurator
    {
        /// <summary>
        /// Keys shared by the bind calls and the property accessors; renaming only one side breaks
        /// the lookup.
        /// </summary>
        private const string FieldNameDirectProductionForCustomizableItem = "DirectProductionForCustomizableItem";
        private const string FieldNameDirectProductionForRegularItem = "DirectProductionForRegularItem";
        private const string FieldNameStockReservationForDirectProduction = "StockReservationForDirectProduction";

        private const string FieldNameComment = "Hinweis";

        public WorkflowAktionAufProduktionsDisposionKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Hinweis
        {
            // Reads the control registered under FieldNameComment by BindDotLiquidTextbox, so it
            // depends on initializeBindings having run.
            get => ((Control)_textBoxen[FieldNameComment]).Text;
            set => ((Control)_textBoxen[FieldNameComment]).Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidHinweis
        {
            // The DotLiquid flag lives on the dialog item of the same comment field, not on the
            // textbox.
            get => _dotLiquidDialogItems[FieldNameComment].IsLiquidProperty;
            set => _dotLiquidDialogItems[FieldNameComment].IsLiquidProperty = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DirectProductionForCustomizableItem
        {
            get => _checkBoxes[FieldNameDirectProductionForCustomizableItem].Checked;
            set => _checkBoxes[FieldNameDirectProductionForCustomizableItem].Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DirectProductionForRegularItem
        {
            get => _checkBoxes[FieldNameDirectProductionForRegularItem].Checked;
            set => _checkBoxes[FieldNameDirectProductionForRegularItem].Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool StockReservationForDirectProduction
        {
            // This checkbox is only bound when the stock reservation feature flag is active, so
            // with the flag off its key is never registered.
            get => _checkBoxes[FieldNameStockReservationForDirectProduction].Checked;
            set => _checkBoxes[FieldNameStockReservationForDirectProduction].Checked = value;
        }

        /// <summary>
        /// Casts DataSource on every access; an action of any other type causes an
        /// InvalidCastException.
        /// </summary>
        private WorkflowAktionAufProduktionsDisposition Aktion => (WorkflowAktionAufProduktionsDisposition)DataSource;

        protected override void initializeBindings()
        {
            base.initializeBindings();

            // The workflow object type is handed to the DotLiquid textbox binding.
            var type = evneRelObjektList.Instance.GetWorkflowObjektTyp(Workflow.WorkflowObjectId);

            AddLabel("Nur produzierbare Artikel können berücksichtigt werden.", "produzierbareInfo", true);
            
            BindDotLiquidTextbox(FieldNameComment, "Hinweis:", type, () => Aktion.Hinweis, () => Hinweis, () => Aktion.UseDotLiquidHinweis, () => UseDotLiquidHinweis);

            AddLabel("Auf Fertigungsauftrag setzen", "individualProduzierbareInfo", true);

            BindCheckBox(FieldNameDirectProductionForCustomizableItem, "Individualprodukt", () => Aktion.DirectProductionForCustomizableItem,
                             () => DirectProductionForCustomizableItem);

            BindCheckBox(FieldNameDirectProductionForRegularItem, "Serienprodukt", () => Aktion.DirectProductionForRegularItem, () => DirectProductionForRegularItem);

            var featureFlagService = this.GetDependencyResolver()
               .GetInstance<IFeatureFlagService>();
            
            // The flag is checked only while the bindings are built, so a change affects
            // configurators initialized afterwards.
            if (featureFlagService.IsFeatureActivated(Features.StockReservationFeatureFlag))
            {
                BindCheckBox(FieldNameStockReservationForDirectProduction, "Automatische Bestandsreservierung",
                    () => Aktion.StockReservationForDirectProduction, () => StockReservationForDirectProduction);
            }
        }
    }
}
