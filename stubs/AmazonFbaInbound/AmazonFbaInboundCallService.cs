// Stand-in for Amazon's FBA inbound service (Amazon's web service, not reachable here): asks the address of the setting AmazonFbaInboundAdresse; without one it cannot be reached.
using System;
using System.Configuration;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices.FbaInbounds;
using CYLATRO.Wawi.Amazon.Client.Contracts.Dtos.FbaInbounds.ShipmentPlans;
using Newtonsoft.Json;

namespace AmazonFbaInbound
{
    public class AmazonFbaInboundCallService : IAmazonFbaInboundCallService
    {
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>GET {address}/shipmentPlans/{planId}?kUser={kUser}: the plan as JSON (PlanId, Status).</summary>
        public async Task<AmazonShipmentPlanResponse> GetShipmentPlanAsync(AmazonUserKey amazonUserKey, string planId, CancellationToken cancellationToken)
        {
            string adresse = ConfigurationManager.AppSettings["AmazonFbaInboundAdresse"];
            if (string.IsNullOrWhiteSpace(adresse))
            {
                throw new InvalidOperationException("Amazons FBA-Inbound-Dienst ist nicht erreichbar.");
            }

            string url = $"{adresse.TrimEnd('/')}/shipmentPlans/{Uri.EscapeDataString(planId)}?kUser={amazonUserKey.kUser}";
            using (HttpResponseMessage response = await Client.GetAsync(url, cancellationToken).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return new AmazonShipmentPlanResponse
                {
                    Data = new AmazonShipmentPlanData { Plan = JsonConvert.DeserializeObject<AmazonShipmentPlanEntry>(json) }
                };
            }
        }
    }
}
