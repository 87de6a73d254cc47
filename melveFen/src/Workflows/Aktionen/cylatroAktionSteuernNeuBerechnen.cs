/*
 * Changes an order's tax settings as a workflow action: the special tax treatment, whether gross
 * or net prices are kept, and whether the delivery or billing address decides the tax. The three
 * choices are stored as ints. Nested workflow enums give them display names, and the
 * MapFromWorkflowEnum overloads turn them into the types IVerkaufAuftragService expects.
 * AktionAusfuehren loads the order model, applies ChangeSteuereinstellungen and then Save. Any
 * failure is rethrown with context in its Data. ToString builds a summary from lazily cached
 * display texts.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using prireTec.classes.solsaTec;
using cyteVo;
using CYLATRO.Framework.Core.Tools;
using CYLATRO.Wawi.Sales.Types.Shared;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using melveFen.Workflows.Resources;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf.Resources;
using CYLATRO.Infrastructure.Ioc;
using System.ComponentModel.DataAnnotations;

namespace melveFen.Workflows.Aktionen
{
    [DisplayName("Steuerliche Sonderbehandlung")]
    [Configurator(ConfiguratorType = typeof(cylatroAktionSteuernNeuBerechnenKonfigurator))]
    [DataContract]
    public class cylatroAktionSteuernNeuBerechnen : cylatroAuftragAktion
    {
        /// <summary>
        /// These hold the numeric values of the nested workflow enums and are cast back at use. A
        /// number outside an enum fails only when AktionAusfuehren maps it.
        /// </summary>
        private int _sonderbehandlung;
        private int _preisanpassung;
        private int _steuerbezug;

        private string _sonderbehandlungDisplayText;
        private string _preisanpassungDisplayText;
        private string _steuerbezugDisplayText;

        [DataMember(Name = "Sonderbehandlung")]
        public int Sonderbehandlung
        {
            get { return _sonderbehandlung; }
            // The cached display text is cleared only when SetField reports a change. For example,
            // changing 0 to 1 nulls the cache, and the next ToString reads the ReverseCharge name.
            set { if (SetField(ref _sonderbehandlung, value)) { SonderbehandlungDisplayText = null; } }
        }

        [DataMember(Name = "Preisanpassung")]
        public int Preisanpassung
        {
            get { return _preisanpassung; }
            set { if (SetField(ref _preisanpassung, value)) { PreisanpassungDisplayText = null; } }
        }

        [DataMember(Name = "Steuerbezug")]
        public int Steuerbezug
        {
            get { return _steuerbezug; }
            set { if (SetField(ref _steuerbezug, value)) { SteuerbezugDisplayText = null; } }
        }

        private string SonderbehandlungDisplayText
        {
            // A null field means not yet computed. The first read fills and keeps the enum's
            // display name.
            get { return _sonderbehandlungDisplayText ?? (_sonderbehandlungDisplayText = ((SteuersonderbehandlungWorkflowEnum)Sonderbehandlung).GetEnumDisplayname()); }
            set { SetField(ref _sonderbehandlungDisplayText, value); }
        }

        private string PreisanpassungDisplayText
        {
            get { return _preisanpassungDisplayText ?? (_preisanpassungDisplayText = ((PreisanpassungWorkflowEnum)Preisanpassung).GetEnumDisplayname()); }
            set { SetField(ref _preisanpassungDisplayText, value); }
        }

        private string SteuerbezugDisplayText
        {
            get { return _steuerbezugDisplayText ?? (_steuerbezugDisplayText = ((SteuerbezugWorkflowEnum)Steuerbezug).GetEnumDisplayname()); }
            set { SetField(ref _steuerbezugDisplayText, value); }
        }

        /// <summary>
        /// The numeric values are what the int properties store, so renumbering changes the meaning
        /// of saved configurations.
        /// </summary>
        public enum PreisanpassungWorkflowEnum
        {
            [Display(ResourceType = typeof(WorkflowResources), Name = nameof(WorkflowResources.WorkflowAktion_SteuernNeuBerechnen_PreisanpassungWorkflowEnum_BruttoBelassen))]
            BruttoBelassen = 0,
            [Display(ResourceType = typeof(WorkflowResources), Name = nameof(WorkflowResources.WorkflowAktion_SteuernNeuBerechnen_PreisanpassungWorkflowEnum_NettoBelassen))]
            NettoBelassen = 1,
        }

        public enum SteuerbezugWorkflowEnum
        {
            [Display(ResourceType = typeof(WorkflowResources), Name = nameof(WorkflowResources.WorkflowAktion_SteuernNeuBerechnen_SteuerbezugWorkflowEnum_Lieferadresse))]
            Lieferadresse = 0,
            [Display(ResourceType = typeof(WorkflowResources), Name = nameof(WorkflowResources.WorkflowAktion_SteuernNeuBerechnen_SteuerbezugWorkflowEnum_Rechnungsadresse))]
            Rechnungsadresse = 1,
        }

        public enum SteuersonderbehandlungWorkflowEnum
        {
            [Display(ResourceType = typeof(TransferObjectsResources), Name = nameof(TransferObjectsResources.Steuersonderbehandlung_Enum_Keine_DisplayName))]
            Keine = 0,
            [Display(ResourceType = typeof(TransferObjectsResources), Name = nameof(TransferObjectsResources.Steuersonderbehandlung_Enum_ReverseCharge_DisplayName))]
            ReverseCharge = 1,
            [Display(ResourceType = typeof(TransferObjectsResources), Name = nameof(TransferObjectsResources.Steuersonderbehandlung_Enum_Umsatzsteuerbefreit_DisplayName))]
            Umsatzsteuerbefreit = 2,
            [Display(ResourceType = typeof(TransferObjectsResources), Name = nameof(TransferObjectsResources.Steuersonderbehandlung_Enum_Umsatzsteuerpflichtig_DisplayName))]
            Umsatzsteuerpflichtig = 3
        }

        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            base.AktionAusfuehren(logger, input, cancellationToken);

            // A null input ends the action quietly after the base call.
            if (input == null)
            {
                return;
            }

            var auftragService = this.GetDependencyResolver().GetInstance<IVerkaufAuftragService>();
            var auftragModel = GetAuftragModel(input, auftragService);

            // Data carries BrowsePK and the input type so the failing object can be traced.
            if (auftragModel == null)
            {
                throw new WorkflowException(WorkflowResources.WorkflowAktion_SteuernNeuBerechnen_Fehler_AuftragNichtGefunden_Exception_Message, input.BrowsePK, WorkflowAktion.kWorkflowAktion, nameof(AktionAusfuehren))
                {
                    Data =
                    {
                        ["BrowsePK"] = input.BrowsePK,
                        ["InputType"] = input.GetType()
                    }
                };
            }

            try
            {
                // Mapping runs inside the try, so an ArgumentOutOfRangeException from a bad stored
                // value also gets the order context attached.
                var steuersonderbehandlung = MapFromWorkflowEnum((SteuersonderbehandlungWorkflowEnum)Sonderbehandlung);
                var steuernNeuberechnenType = MapFromWorkflowEnum((PreisanpassungWorkflowEnum)Preisanpassung);
                var steuerbezug = MapFromWorkflowEnum((SteuerbezugWorkflowEnum)Steuerbezug);

                // The settings are changed on the model first, then persisted by Save. Without
                // Save the change stays in memory only.
                auftragService.ChangeSteuereinstellungen(auftragModel, steuersonderbehandlung, steuerbezug, steuernNeuberechnenType);
                auftragService.Save(auftragModel);
            }
            catch (Exception e)
            {
                // auftragModel is known to be non-null here, so reading its key cannot fail on the
                // model itself. The bare throw keeps the original stack trace.
                e.Data["kAuftrag"] = auftragModel.Auftrag.AuftragKey.kAuftrag;
                e.Data["BrowsePK"] = input.BrowsePK;
                e.Data["InputType"] = input.GetType();
                e.Data["Sonderbehandlung"] = Sonderbehandlung;
                e.Data["Preisanpassung"] = Preisanpassung;

                throw;
            }
        }

        public override string ToString()
        {
            // The three display texts fill the resource format's placeholders in the order
            // treatment, price adjustment, tax reference.
            return $"{string.Format(WorkflowResources.WorkflowAktion_SteuernNeuBerechnen_ToString, SonderbehandlungDisplayText, PreisanpassungDisplayText, SteuerbezugDisplayText)}";
        }

        /// <summary>
        /// The cases map one-to-one by name. Any value without a case throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static Steuersonderbehandlung MapFromWorkflowEnum(SteuersonderbehandlungWorkflowEnum value)
        {
            switch (value)
            {
                case SteuersonderbehandlungWorkflowEnum.Keine:
                    return Steuersonderbehandlung.Keine;
                case SteuersonderbehandlungWorkflowEnum.ReverseCharge:
                    return Steuersonderbehandlung.ReverseCharge;
                case SteuersonderbehandlungWorkflowEnum.Umsatzsteuerbefreit:
                    return Steuersonderbehandlung.Umsatzsteuerbefreit;
                case SteuersonderbehandlungWorkflowEnum.Umsatzsteuerpflichtig:
                    return Steuersonderbehandlung.Umsatzsteuerpflichtig;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// BruttoBelassen becomes BelassenBrutto and NettoBelassen becomes BelassenNetto. Any other
        /// number throws.
        /// </summary>
        public static SteuernNeuBerechnenType MapFromWorkflowEnum(PreisanpassungWorkflowEnum value)
        {
            switch (value)
            {
                case PreisanpassungWorkflowEnum.BruttoBelassen:
                    return SteuernNeuBerechnenType.BelassenBrutto;
                case PreisanpassungWorkflowEnum.NettoBelassen:
                    return SteuernNeuBerechnenType.BelassenNetto;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Lieferadresse maps to Shipping and Rechnungsadresse to Billing. Any other number throws.
        /// </summary>
        public static TaxReference MapFromWorkflowEnum(SteuerbezugWorkflowEnum value)
        {
            switch (value)
            {
                case SteuerbezugWorkflowEnum.Lieferadresse:
                    return TaxReference.Shipping;
                case SteuerbezugWorkflowEnum.Rechnungsadresse:
                    return TaxReference.Billing;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }
}
