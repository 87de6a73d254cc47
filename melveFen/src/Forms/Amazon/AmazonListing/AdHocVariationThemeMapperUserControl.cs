using System;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// One Amazon variation of the chosen theme, by its name, with the value that the article takes for it.
    /// </summary>
    public class AdHocVariationThemeMapperUserControl : UserControl, IAdHocVariationThemeMapperUserControl
    {
        private readonly IAmazonVariationen _amazonVariation;
        private readonly Label labelAmazonVariation = new Label { Name = "labelAmazonVariation", Location = new Point(0, 3), Size = new Size(105, 20) };
        private readonly TextBox textBoxWert = new TextBox { Name = "textBoxWert", Location = new Point(108, 0), Width = 300 };

        public AdHocVariationThemeMapperUserControl(IAmazonVariationen amazonVariation)
        {
            _amazonVariation = amazonVariation;
            Name = "adHocVariationThemeMapperUserControl" + amazonVariation.kAmazonVariationen;
            Size = new Size(410, 24);
            labelAmazonVariation.Text = amazonVariation.cName;
            textBoxWert.TextChanged += (sender, e) => AdHocVariationswertChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(labelAmazonVariation);
            Controls.Add(textBoxWert);
        }

        public event EventHandler AdHocVariationswertChanged;

        /// <param name="plattformKey">The store keeps one name of an Amazon variation for all marketplaces.</param>
        public string GetAmazonVariationName(int plattformKey)
        {
            return _amazonVariation.cName;
        }

        public int GetAmazonVariationKey()
        {
            return _amazonVariation.kAmazonVariationen;
        }

        public string GetWawiVariationswertText()
        {
            return textBoxWert.Text.Trim();
        }
    }
}
