/*
 * Workflow action that writes a history entry for the customer reached from the workflow input. On
 * execution it resolves a customer key from the input. If that succeeds it writes an entry, saved
 * immediately, from the object-type id, the input's BrowsePK, the text and the customer key. The
 * text is either the fixed Text or a Liquid rendering of it. The entry also carries an order id,
 * which is 0 for non-order input. If no customer is found, only an error is logged.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using melveFen.Workflows.Konfiguration;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using prireTec.Templates.Renderer;
using cyteVo;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Wawi.Kundenverwaltung.Contracts;

namespace melveFen.Workflows.Aktionen
{
    /// <summary>
    /// Journal
    /// </summary>
    [DisplayName("Historieneintrag schreiben")]
    [Configurator(ConfiguratorType = typeof(cylatroAktionHistorieKonfigurator))]
    [DataContract]
    public class cylatroAktionHistorie : cylatroLiquidableAktion
    {
        #region Felder

        private string _text;
        private bool _useDotLiquidText;

        #endregion

        #region Eigenschaften
        /// <summary>
        /// Text, der im Journal ausgegeben wird.
        /// </summary>
        [Require("Bitte geben Sie einen Text ein.")]
        [DataMember]
        public string Text
        {
            get { return _text; }
            set
            {
                // Change notification is raised only when the value actually differs, so assigning
                // the same text again stays silent.
                if (_text != value)
                {
                    _text = value;
                    RaisePropertyChanged("Text");
                }
            }
        }

        /// <summary>
        /// Use dotLiquid template for Text
        /// </summary>
        [DataMember]
        public bool UseDotLiquidText
        {
            get { return _useDotLiquidText; }
            set
            {
                if (_useDotLiquidText != value)
                {
                    _useDotLiquidText = value;
                    RaisePropertyChanged("UseDotLiquidText");
                }
            }
        }
        #endregion

        #region Methoden

        /// <summary>
        /// Each read obtains the service through ServiceLocator; the class itself keeps no
        /// reference to it.
        /// </summary>
        internal IKundeHistorieService KundeHistorieService
        {
            get { return ServiceLocator.Create<IKundeHistorieService>(); }
        }


        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, System.Threading.CancellationToken cancellationToken)
        {
            base.AktionAusfuehren(logger, input, cancellationToken);

            var lookup = new HistorieKundeLookUp(evneRelObjektList.Instance.GetWorkflowObjektId);
            var kundeKey = lookup.LookUp(input);

            // None means no customer could be derived from this input type, so nothing is written.
            if (kundeKey != HistorieKundeLookUpResult.None)
            {
                var objektId = evneRelObjektList.Instance.GetWorkflowObjektId(input.GetType());
                // The text is built before the entry is created, so a rendering failure throws
                // here and no history entry is saved.
                var text = GetText(input);
                KundeHistorieService.CreateHistoryEntry
                (
                    WorkflowObjectIdToStringConverter.ToString(objektId),
                    input.BrowsePK,
                    text,
                    kundeKey.KundeKey,
                    string.Empty,
                    GetAuftragId(input)
                ).Save();
            }
            else
            {
                logger.Log(prireTec.classes.solsaTec.evneRellogBase.LogLevel.Error, $"Für den Objekttyp '{input.GetType()}' konnte kein Kunde ermittelt werden.", input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
            }

        }

        /// <summary>
        /// Only the three order input types pass their BrowsePK as the order id; an order with key
        /// 42 yields 42, while any other input yields 0.
        /// </summary>
        private int GetAuftragId(IDispatchableObjekt input)
        {
            if(input is prireTec.classes.virtualDBClasses.DispatchableAuftrag || input is prireTec.classes.solsaTec.Verkauf.cylatroAuftrag || input is Models.PropertyProxy.Auftrag.Auftrag)
            {
                return input.BrowsePK;
            }

            return 0;
        }

        private string GetText(IDispatchableObjekt input)
        {
            if(UseDotLiquidText)
            {
                // The template is rendered against a WorkflowRenderData wrapping the input, so
                // placeholders can refer to that object's data.
                var renderedTxt = Renderer.Render(Text, new WorkflowRenderData(input));
                
                // A render error becomes a WorkflowException instead of returning partially
                // rendered text.
                if(Renderer.RenderError)
                    throw new WorkflowException("Exception in GetSubject", "GetText");

                return renderedTxt;
            }

            // Without the Liquid flag, the configured text is used verbatim, including any
            // template syntax it contains.
            return Text;
        }

        #endregion
    }
}
