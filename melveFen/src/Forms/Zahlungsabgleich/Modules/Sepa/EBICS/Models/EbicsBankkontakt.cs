/*
 * EBICS bank contact with a name and a description, both serialized by Newtonsoft in opt-in mode.
 * A new instance starts with a default name from resources, and the copy constructor rejects null
 * before copying both fields.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EbicsBankkontakt : IZahlungsabgleichBankkontakt
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public EbicsBankkontakt()
        {
        }

        public EbicsBankkontakt(EbicsBankkontakt other)
        {
            if (other == null) throw new ArgumentNullException(nameof(other));

            Bezeichnung = other.Bezeichnung;
            Beschreibung = other.Beschreibung;
        }

        [JsonProperty]
        public string Bezeichnung { get; set; } = ZahlungResources.EbicsBankkontakt_Bezeichnung_Neues_EBICS_Profil;

        [JsonProperty]
        public string Beschreibung { get; set; }
    }
}
