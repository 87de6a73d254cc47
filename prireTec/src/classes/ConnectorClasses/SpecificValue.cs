using System.Collections.Generic;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A value of a specific with its texts per language.
    /// </summary>
    public class SpecificValue : BaseConnectorModel
    {
        [JsonIgnore]
        public EntityType EntityType => EntityType.SpecificValue;

        public int Sort { get; set; }

        public List<SpecificValueI18n> I18ns { get; set; } = new List<SpecificValueI18n>();
    }
}
