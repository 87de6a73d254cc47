using System.Collections.Generic;

namespace prireTec.classes.ConnectorClasses.AdditionalClasses
{
    /// <summary>
    /// The Wawi's payment methods that the shop connectors' payment modules stand for.
    /// </summary>
    public static class ConnectorZahlungsartenHelper
    {
        /// <summary>The name of the Wawi's payment method (key) for the code of a connector's payment module (value).</summary>
        // Stand-in: no file names the connectors' module codes; the mapping is empty, so a payment method is taken by the code as its name.
        public static readonly IReadOnlyDictionary<string, string> StandardMapping = new Dictionary<string, string>();
    }
}
