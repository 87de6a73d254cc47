/*
 * Workflow action that adds, removes or exclusively sets one configured label on the object the
 * workflow runs for. The label kind comes from the workflow's object type, and the mode comes from
 * the persisted Modus number. Every change goes through the label service with a one-element list
 * of object keys. Exclusive mode first reads the labels already on the object from the matching
 * per-type list, removes each of them, and then adds the chosen label.
 */
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using cyteVo;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Labels;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Labels.LabelZuweisung;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using CoreWorkflowLabelTyp = CYLATRO.Wawi.Stammdaten.Core.Contracts.Labels.LabelTyp;

namespace melveFen.Workflows.Aktionen
{
    [DisplayName("Label setzen")]
    [Configurator(ConfiguratorType = typeof(Konfiguration.cylatroAktionLabelKonfigurator))]
    [DataContract]
    public class cylatroAktionLabel: cylatroAktion
    {
        /// <summary>
        /// Modus stores these values as int; None marks an unconfigured action, and executing with
        /// it throws.
        /// </summary>
        public enum LabelModus
        {
            [Description("Bitte wählen")]
            None = 0,
            [Description("Label hinzufügen")]
            Hinzufuegen = 1,
            [Description("Label entfernen")]
            Entfernen = 2,
            [Description("Label exklusiv setzen")]
            Setzen = 3
        }

        /// <summary>
        /// Persisted label key and mode; the setters write them and raise PropertyChanged only when
        /// the value actually changes.
        /// </summary>
        private int _label;
        private int _modus;

        [DataMember]
        [Require("Bitte wählen Sie ein Label aus.")]
        public int Label
        {
            get { return _label; }
            set
            {
                if (_label != value)
                {
                    _label = value;
                    RaisePropertyChanged("Label");
                }
            }
        }

        [DataMember]
        [Require("Bitte wählen Sie einen Modus.")]
        public int Modus
        {
            get { return _modus; }
            set
            {
                if (_modus != value)
                {
                    _modus = value;
                    RaisePropertyChanged("Modus");
                }
            }
        }

        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            base.AktionAusfuehren(logger,input, cancellationToken);

            // Inputs without a positive key are skipped before any lookup, so even an unsupported
            // object type does not throw for them.
            if (input.BrowsePK <= 0)
            {
                return;
            }

            // The label kind is taken from the workflow's object type, not from input; a workflow
            // on an object type outside the four mapped ones fails here with ArgumentException.
            CoreWorkflowLabelTyp labelType = GetLabelType(WorkflowAktion.Workflow.WorkflowObjectId);

            // The service works on lists of keys, so the single object key is wrapped in a list.
            var pks = new List<int> { input.BrowsePK };
            ILabelService service = this.GetDependencyResolver().GetInstance<ILabelService>();
            switch (Modus)
            {
                case (int)LabelModus.Entfernen:
                    service.RemoveLabelFromObjects(new LabelKey(_label), pks, labelType);
                    break;
                case (int)LabelModus.Hinzufuegen:
                    service.AddLabelToObjects(new LabelKey(_label), pks, labelType);
                    break;
                // Every assigned label is removed, including the target label, and then the target
                // is added again. Example: an object that carries labels 3 and 7, with Label set
                // to 7, gets remove 3, remove 7, add 7, leaving only 7.
                case (int)LabelModus.Setzen:
                    foreach (var labelId in GetAssignedLabelPks(input, labelType))
                    {
                        service.RemoveLabelFromObjects(new LabelKey(labelId), pks, labelType);
                    }
                    service.AddLabelToObjects(new LabelKey(_label), pks, labelType);
                    break;
                // Reached for None and for any stored number that has no LabelModus case.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Maps the four supported workflow object types onto the label service's types;
        /// GetAssignedLabelPks must handle each type returned here, or exclusive mode throws.
        /// </summary>
        public CoreWorkflowLabelTyp GetLabelType(WorkflowObjectId nObjekt)
        {
            switch (nObjekt)
            {
                case WorkflowObjectId.Artikel:
                    return CoreWorkflowLabelTyp.Article;
                case WorkflowObjectId.Rechnung:
                    return CoreWorkflowLabelTyp.Invoice;
                case WorkflowObjectId.Kunde:
                    return CoreWorkflowLabelTyp.Customer;
                case WorkflowObjectId.Auftrag:
                    return CoreWorkflowLabelTyp.Order;
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Reads the label keys currently assigned to the object from the list class for its kind
        /// and returns them as a new list; if the lookup finds no rows, the list is empty and
        /// exclusive mode only adds.
        /// </summary>
        private List<int> GetAssignedLabelPks(IDispatchableObjekt input, CoreWorkflowLabelTyp type)
        {
            switch (type)
            {
                case CoreWorkflowLabelTyp.Article:
                    return jallaZalabelList.FindByArtikel(input.BrowsePK).Select(label => label.kLabel).ToList();
                case CoreWorkflowLabelTyp.Customer:
                    return cylatroKundelabelList.FindByKunde(input.BrowsePK).Select(label => label.kLabel).ToList();
                case CoreWorkflowLabelTyp.Order:
                    return cylatroAuftraglabelList.FindByAuftrag(input.BrowsePK).Select(label => label.kLabel).ToList();
                case CoreWorkflowLabelTyp.Invoice:
                    return cylatroRechnunglabelList.FindByRechnung(input.BrowsePK).Select(label => label.kLabel).ToList();
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
