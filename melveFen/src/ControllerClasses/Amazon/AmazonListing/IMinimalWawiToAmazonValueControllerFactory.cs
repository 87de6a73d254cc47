/*
 * Creates the minimal value controller for a set of MapItem entries to configure within one group
 * key.
 */
using System.Collections.Generic;
using melveFen.Classes.plattformen.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IMinimalWawiToAmazonValueControllerFactory
    {
        IMinimalWawiToAmazonValueController CreateWith(IEnumerable<MapItem> itemsToConfigureMapping, int groupKey);
    }
}
