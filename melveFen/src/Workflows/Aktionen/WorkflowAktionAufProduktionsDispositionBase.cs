namespace melveFen.Workflows.Aktionen
{
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using melveFen.Workflows.Core;
    using prireTec.Templates.Renderer;
    using cyteVo;
    
    /// <summary>
    /// Represents a workflow action that creates a production disposition for an order.
    /// </summary>
    [DisplayName("Auf Produktionsdisposition")]
    [DataContract]
    public class WorkflowAktionAufProduktionsDispositionBase : cylatroAuftragAktion
    {
        /// <summary>
        /// Default comment for disposition entries created by this workflow.
        /// </summary>
        public static readonly string StandardHinweis = "Artikel wurde durch einen Workflow hinzugefügt.";
        /// <summary>
        /// New actions start with the standard note, so entries always have a comment unless one is
        /// cleared on purpose.
        /// </summary>
        private string _hinweis = StandardHinweis;
        private bool _useDotLiquidHinweis;
        private bool _directProductionForCustomizableItem;
        private bool _directProductionForRegularItem;
        private bool _stockReservationForDirectProduction;

        /// <summary>
        /// Indicates whether the action is asynchronous.
        /// </summary>
        public override bool IsAsyncAllowed => true;

        /// <summary>
        /// The hint for the disposition entry.
        /// </summary>
        [DataMember]
        public string Hinweis
        {
            // Each setter raises a change notification only when the value actually changes, so
            // setting the same value triggers no rebinding.
            get => _hinweis;
            set
            {
                if (_hinweis != value)
                {
                    _hinweis = value;
                    RaisePropertyChanged(nameof(Hinweis));
                }
            }
        }

        /// <summary>
        /// Determines whether to directly produce regular production items.
        /// </summary>
        /// <remarks><c>true</c> to directly produce regular production items; otherwise, <c>false</c>.</remarks>
        [DataMember]
        public bool DirectProductionForRegularItem
        {
            get => _directProductionForRegularItem;
            set
            {
                if (_directProductionForRegularItem != value)
                {
                    _directProductionForRegularItem = value;
                    this.RaisePropertyChanged(nameof(DirectProductionForRegularItem));
                }
            }
        }

        /// <summary>
        /// Determines whether to directly produce customizable production items.
        /// </summary>
        /// <remarks><c>true</c> to directly produce customizable production items; otherwise, <c>false</c>.</remarks>
        [DataMember]
        public bool DirectProductionForCustomizableItem
        {
            get => _directProductionForCustomizableItem;
            set
            {
                if (_directProductionForCustomizableItem != value)
                {
                    _directProductionForCustomizableItem = value;
                    this.RaisePropertyChanged(nameof(DirectProductionForCustomizableItem));
                }
            }
        }

        /// <summary>
        /// Determines whether to directly produce production items.
        /// </summary>
        /// <remarks><c>true</c> to directly produce and reserve production items; otherwise, <c>false</c>.</remarks>
        [DataMember]
        public bool StockReservationForDirectProduction
        {
            get => _stockReservationForDirectProduction;
            set
            {
                if (_stockReservationForDirectProduction != value)
                {
                    _stockReservationForDirectProduction = value;
                    this.RaisePropertyChanged(nameof(StockReservationForDirectProduction));
                }
            }
        }

        /// <summary>
        /// Indicates whether to use DotLiquid rendering for the hint.
        /// </summary>
        [DataMember]
        public bool UseDotLiquidHinweis
        {
            get => _useDotLiquidHinweis;
            set
            {
                if (_useDotLiquidHinweis == value)
                {
                    return;
                }

                _useDotLiquidHinweis = value;
                this.RaisePropertyChanged(nameof(UseDotLiquidHinweis));
            }
        }

        /// <summary>
        /// Gets the hint text, rendering it with DotLiquid if necessary.
        /// </summary>
        public string GetHinweis(IDispatchableObjekt input)
        {
            // When template rendering is off, the note is used word for word, even if it contains
            // template syntax.
            if (UseDotLiquidHinweis)
            {
                var result = this.Renderer.Render(
                    this.Hinweis,
                    new WorkflowRenderData(input));

                // A render error throws instead of writing a partly rendered note into planning.
                if (this.Renderer.RenderError is true)
                {
                    throw new WorkflowException("Exception in GetParamterValues", nameof(GetHinweis));
                }

                return result;
            }

            return Hinweis;
        }
    }
}
