/*
 * Sets the responsible person on the workflow input. The configured VerantwortlichePersonId is
 * resolved to a product-compliance contact, and the contact is handed with the input's BrowsePK to
 * the article workflows service. The service's result message is always logged, and a failed
 * result stops the workflow with a WorkflowException.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Core.Contracts.Context;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Infrastructure.Ioc;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Keys;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;
using CYLATRO.Wawi.Workflows.Core.Contracts.ExternalServices.Artikel;
using cyteVo;

namespace melveFen.Workflows.Aktionen
{
    [DisplayName("Verantwortliche Person ändern")]
    [DataContract]
    [Configurator(ConfiguratorType = typeof(cylatroAktionVerantwortlichePersonSetzenKonfigurator))]

    public class cylatroAktionVerantwortlichePersonSetzen : cylatroAktion
    {
        /// <summary>
        /// This backing field is serialized through the property below. The setter raises
        /// PropertyChanged only when the value really changes.
        /// </summary>
        private int _verantwortlichePersonId;

        [DataMember]
        [Require("Bitte wählen Sie eine Verantwortliche Person")]
        public int VerantwortlichePersonId
        {
            get => _verantwortlichePersonId;
            set
            {
                if (value == _verantwortlichePersonId)
                {
                    return;
                }

                _verantwortlichePersonId = value;
                RaisePropertyChanged(nameof(VerantwortlichePersonId));
            }
        }

        /// <summary>
        /// Both services are resolved before the base action runs. Input that is not an
        /// IBrowsableObject makes the cast below throw InvalidCastException.
        /// </summary>
        public override void AktionAusfuehren(IWorkflowLogger logger, IDispatchableObjekt input, CancellationToken cancellationToken)
        {
            var artikelWorkflowsService = this.GetInstanceResolver().GetInstance<IArtikelWorkflowsService>();
            var productComplianceService = this.GetInstanceResolver().GetInstance<IProductComplianceService>();
            base.AktionAusfuehren(logger, input, cancellationToken);
            // The lookup is started here, and its Result is awaited synchronously on the next
            // line, blocking this thread until the contact is loaded.
            Task<IProductComplianceContactAggregate> verantwortlichePerson = productComplianceService.GetByKeyAsync(new ProductComplianceContactKey(this.VerantwortlichePersonId), null);
            var result = artikelWorkflowsService.UpdateVerantwortlichePerson(((IBrowsableObject) input).BrowsePK, verantwortlichePerson.Result);
            logger.Log(prireTec.classes.solsaTec.evneRellogBase.LogLevel.Info, result.Message);
            // The message has already been logged at Info whatever the outcome. A failure is then
            // also raised as a WorkflowException with the same text.
            if (!result.Success)
            {
                throw new WorkflowException(result.Message, nameof(AktionAusfuehren));
            }
        }
    }
}
