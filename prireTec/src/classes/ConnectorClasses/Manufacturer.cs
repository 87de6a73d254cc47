using System.Collections.Generic;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A manufacturer of the shop with its address on the web and its texts per language.
    /// </summary>
    public class Manufacturer : BaseConnectorModel
    {
        [JsonIgnore]
        public EntityType EntityType => EntityType.Manufacturer;

        public string Name { get; set; }

        public int Sort { get; set; }

        public string UrlPath { get; set; }

        public List<ManufacturerI18n> I18ns { get; set; } = new List<ManufacturerI18n>();
    }
}
