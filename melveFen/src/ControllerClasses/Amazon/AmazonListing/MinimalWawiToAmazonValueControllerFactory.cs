using System.Collections.Generic;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Creates the dialog for the values to map within one group; every dialog shows in the one form it was given.
    /// </summary>
    public class MinimalWawiToAmazonValueControllerFactory : IMinimalWawiToAmazonValueControllerFactory
    {
        private readonly MinimalWawiToAmazonValueForm _form;

        public MinimalWawiToAmazonValueControllerFactory(MinimalWawiToAmazonValueForm form)
        {
            _form = form;
        }

        public IMinimalWawiToAmazonValueController CreateWith(IEnumerable<MapItem> itemsToConfigureMapping, int groupKey)
        {
            return new MinimalWawiToAmazonValueController(_form, itemsToConfigureMapping, groupKey);
        }
    }
}
