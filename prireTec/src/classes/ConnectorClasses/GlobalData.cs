using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The shop's configuration as its connector sends it (the connector's config call): only what the Wawi takes over
    /// from it, the shop's customer groups.
    /// </summary>
    public class GlobalData
    {
        public List<CustomerGroup> CustomerGroups { get; set; } = new List<CustomerGroup>();
    }
}
