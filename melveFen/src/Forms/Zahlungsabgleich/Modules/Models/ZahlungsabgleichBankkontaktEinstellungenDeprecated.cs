/*
 * Serializable container mapping string keys to per-account settings. Only members marked
 * JsonProperty are read or written.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ZahlungsabgleichBankkontaktEinstellungenDeprecated
    {
        public ZahlungsabgleichBankkontaktEinstellungenDeprecated()
        {
            // Starts as an empty dictionary rather than null, so entries can be added to a new
            // instance directly.
            Kontoeinstellungen = new Dictionary<string, ZahlungsabgleichKontoEinstellungen>();
        }

        [JsonProperty]
        public IDictionary<string, ZahlungsabgleichKontoEinstellungen> Kontoeinstellungen { get; set; }
    }
}
