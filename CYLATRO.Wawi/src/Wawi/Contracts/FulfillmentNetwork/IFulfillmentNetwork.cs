using System.Threading.Tasks;

namespace CYLATRO.Wawi.Contracts.FulfillmentNetwork
{
    /// <summary>
    /// Der Dienst des Fulfillment-Netzwerks (029 FulfillmentNetwork): Anmeldung, Testclient und der Abgleich.
    /// </summary>
    public interface IFulfillmentNetwork
    {
        /// <summary>Die Adresse des Testclients; nicht leer schaltet auf den Testclient.</summary>
        string TestClientIp { get; set; }

        /// <summary>Ob ein gültiges Token der Fulfillment-Lizenz vorliegt.</summary>
        bool IsAuthenticated();

        /// <summary>Führt den Abgleich mit dem Netzwerk aus.</summary>
        Task WorkerCall();
    }
}
