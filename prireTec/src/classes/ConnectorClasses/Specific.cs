using System.Collections.Generic;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A specific (feature) of the shop with its names per language and its values.
    /// </summary>
    public class Specific : BaseConnectorModel
    {
        [JsonIgnore]
        public EntityType EntityType => EntityType.Specific;

        public int Sort { get; set; }

        public bool IsGlobal { get; set; }

        public string Type { get; set; }

        public List<SpecificI18n> I18ns { get; set; } = new List<SpecificI18n>();

        public List<SpecificValue> Values { get; set; } = new List<SpecificValue>();
    }
}
