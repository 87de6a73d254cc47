using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;

namespace CYLATRO.Domain.Contracts.Services.FulfillmentCommunication
{
    /// <summary>
    /// Schnittstelle als Basis aller TaskWorker
    /// Je TaskWorker muss diese Schnittstelle zwingend implementieren
    /// </summary>
    public interface IFulfillmentTaskService : IDomainService
    {
        /// <summary>
        /// Gibt zurück je welchen TaskType man einsetzen kann
        /// </summary>
        TaskType WorkingWith { get; }

        /// <summary>
        /// Tut die fulfillmentspezifische Arbeit.
        /// </summary>
        /// <param name="merchantTask">Eine Taskklasse, die .TASK aufbewahrt, je nachdem, welchen Typs die Task ist, spiegelt sie diesen DTO wieder.</param>
        /// <param name="webApi2Client">Die Steuerung der Kommunikation ist für alle Taskworker gleich gelöst.</param>
        /// <returns>Ein TaskWorkerResult, welches ggf. Informationen für den Handshake mit dem Fulfillmentnetwork enthält. Insb. den Requestlog und den verwendeten API-Key.</returns>
        TaskWorkerResult DoWork(MerchantTask merchantTask, IFulfillmentNetworkApi webApi2Client);
    }
}
