using System;
using System.Collections.Generic;
using melveFen.Classes.plattformen.AmazonListing;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// The part of the first input where an article without variations takes fictional ones: the choice of one of the
    /// category's variation themes, and for each Amazon variation of the chosen theme a row that takes its value.
    /// </summary>
    public interface IFictionalVariationUserControl
    {
        /// <summary>
        /// Offers the themes under the given caption; none hides the view.
        /// </summary>
        void SetVariationThemes(string beschriftung, List<string> variationThemes);
        /// <summary>
        /// The chosen theme; empty where the user chose none.
        /// </summary>
        string SelectedVariationTheme { get; }
        event EventHandler VariationThemeChanged;
        /// <summary>
        /// One row each Amazon variation of the chosen theme.
        /// </summary>
        void SetAmazonVariationen(List<IAmazonVariationen> amazonVariationen);
        List<IAdHocVariationThemeMapperUserControl> AdHocVariationThemeMapperUserControls { get; }
    }
}
