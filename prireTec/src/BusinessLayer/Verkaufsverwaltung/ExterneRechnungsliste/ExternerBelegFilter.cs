using System.Collections.Generic;

namespace prireTec.BusinessLayer.Verkaufsverwaltung.ExterneRechnungsliste
{
    /// <summary>
    /// The external receipts list's criteria: the Amazon marketplaces whose receipts it shows, set when its data source is
    /// built.
    /// </summary>
    public class ExternerBelegFilter : FilterBase
    {
        /// <summary>The kPlattform keys of the Amazon marketplaces; none: no receipt is listed.</summary>
        public IList<int> AlleAmazonPlattformen { get; private set; } = new List<int>();

        public void SetAlleAmazonPlattformen(IList<int> plattformen)
        {
            AlleAmazonPlattformen = plattformen ?? new List<int>();
        }
    }
}
