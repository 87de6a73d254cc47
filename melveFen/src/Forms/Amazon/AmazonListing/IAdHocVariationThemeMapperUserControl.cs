/*
 * User control for ad hoc variation theme mapping: it exposes the chosen Amazon variation and Wawi
 * value text and raises AdHocVariationswertChanged.
 */
using System;

namespace melveFen.Forms.Amazon.AmazonListing
{
    public interface IAdHocVariationThemeMapperUserControl
    {
        string GetAmazonVariationName(int plattformKey);
        int GetAmazonVariationKey();
        string GetWawiVariationswertText();
        event EventHandler AdHocVariationswertChanged;
        
    }
}
