using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec.classes.Interfaces;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// The variations of the article being listed: an article without any takes fictional ones through the controller
    /// it creates; those of a father article that are mapped to no Amazon variation go to the minimal variation mapping
    /// dialog.
    /// </summary>
    public class FictionalVariationControllerFactory : IFictionalVariationControllerFactory
    {
        private readonly IVariationThemeManager _variationThemeManager;
        private readonly IWawiToAmazonVariationController _wawiToAmazonVariationController;
        private readonly AmazonDatabaseGateway _amazonDatabaseGateway;

        public FictionalVariationControllerFactory(IVariationThemeManager variationThemeManager, IWawiToAmazonVariationController wawiToAmazonVariationController,
                                                   AmazonDatabaseGateway amazonDatabaseGateway)
        {
            _variationThemeManager = variationThemeManager;
            _wawiToAmazonVariationController = wawiToAmazonVariationController;
            _amazonDatabaseGateway = amazonDatabaseGateway;
        }

        public IFictionalVariationController CreateWith(IFictionalVariationUserControl view, IJallaZa artikel, IAmazonListingFirstUserinputForm firstUserinputForm)
        {
            return new FictionalVariationController(view, artikel, firstUserinputForm, _amazonDatabaseGateway);
        }

        /// <summary>
        /// OK where every variation of the article is mapped, or the user maps the others now.
        /// </summary>
        public DialogResult MapNotMappedVariationseigenschaften(IJallaZa artikel)
        {
            List<string> notMapped = _variationThemeManager.GetNotMappedVariationseigenschaften(artikel);
            return notMapped.Count == 0 ? DialogResult.OK : _wawiToAmazonVariationController.RunMinimalVersionForVariations(notMapped);
        }
    }
}
