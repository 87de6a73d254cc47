using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using prireTec.classes.Interfaces;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// The variations of the article being listed: those of a father article that are mapped to no Amazon variation go
    /// to the minimal variation mapping dialog. Of IFictionalVariationControllerFactory (out: its view and form
    /// interfaces are in no file) it holds the step that the first input's controller calls.
    /// </summary>
    public class FictionalVariationControllerFactory
    {
        private readonly IVariationThemeManager _variationThemeManager;
        private readonly IWawiToAmazonVariationController _wawiToAmazonVariationController;

        /// <param name="amazonDatabaseGateway">Not needed here: the variation theme manager reads the variations.</param>
        public FictionalVariationControllerFactory(IVariationThemeManager variationThemeManager, IWawiToAmazonVariationController wawiToAmazonVariationController,
                                                   IAmazonDatabaseGateway amazonDatabaseGateway)
        {
            _variationThemeManager = variationThemeManager;
            _wawiToAmazonVariationController = wawiToAmazonVariationController;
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
