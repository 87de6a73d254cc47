/*
 * Runs the minimal dialog for a list of Variationseigenschaften and returns its DialogResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IWawiToAmazonVariationController
    {
        DialogResult RunMinimalVersionForVariations(List<string> variationsEigenschaften);
    }
}
