/*
 * Holds per-account settings of a bank contact in a string-keyed dictionary for JSON storage;
 * because of MemberSerialization.OptIn, Newtonsoft.Json writes and reads only the
 * Kontoeinstellungen property.
 */
using System;
using System.Collections.Generic;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using lanvaFen.Utillities.Json.Net;
using Newtonsoft.Json;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models
{
    [JsonObject (MemberSerialization.OptIn)]
    public class ZahlungsabgleichBankkontaktEinstellungen
    {
        private IDictionary <String, ZahlungsabgleichKontoEinstellungen> _kontoeinstellungen;

        public ZahlungsabgleichBankkontaktEinstellungen()
        {
            // Starting with an empty dictionary means new instances never hold null here, though
            // the public setter or deserialized JSON can still replace it.
            this.Kontoeinstellungen = new Dictionary <String, ZahlungsabgleichKontoEinstellungen>();
        }
        
        [JsonProperty]
        public IDictionary <String, ZahlungsabgleichKontoEinstellungen> Kontoeinstellungen
        {
            get { return this._kontoeinstellungen; }
            set { this._kontoeinstellungen = value; }
        }
    }
}
