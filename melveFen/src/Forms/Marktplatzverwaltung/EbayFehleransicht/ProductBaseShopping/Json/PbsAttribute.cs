/*
 * JSON shape of a product attribute: a "key" name and a "values" list.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace melveFen.Forms.Marktplatzverwaltung.EbayFehleransicht.ProductBaseShopping.Json
{
    public class PbsAttribute
    {
        /// <summary>
        /// Created empty on first read, so ValueList never returns null.
        /// </summary>
        private IList<string> _werte;

        [JsonProperty("key")]
        public string Name { get; set; }

        [JsonProperty("values")]
        public IList<string> ValueList { get => (_werte ?? (_werte = new List<string>())); set => _werte = value; }
    }
}
