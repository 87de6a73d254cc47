/*
 * Holds a drop-down of variation themes and, under it, a scrolling stack of one
 * AdHocVariationThemeMapperUserControl per Amazon variation. It starts hidden and shows itself
 * only once SetVariationThemes receives at least one theme. A change of the chosen theme is passed
 * on as VariationThemeChanged. SetAmazonVariationen replaces all rows with one per given
 * variation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// The fictional variations in the first input of a listing: the category's variation themes, captioned as the
    /// template names its variation theme field, and below them a row for each Amazon variation of the chosen theme.
    /// </summary>
    public class FictionalVariationUserControl : UserControl, IFictionalVariationUserControl
    {
        private readonly Label labelVariationTheme = new Label { Name = "labelVariationTheme", Location = new Point(0, 3), Size = new Size(105, 20) };
        private readonly ComboBox comboBoxVariationTheme = new ComboBox { Name = "comboBoxVariationTheme", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(108, 0), Width = 325 };
        /// <summary>
        /// Stacks the rows top to bottom in one column and scrolls once they outgrow its 90-pixel
        /// height.
        /// </summary>
        private readonly FlowLayoutPanel flowLayoutPanelVariationen = new FlowLayoutPanel
        {
            Name = "flowLayoutPanelVariationen", Location = new Point(0, 30), Size = new Size(433, 90), FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true
        };

        public FictionalVariationUserControl()
        {
            Name = "fictionalVariationUserControl";
            Size = new Size(433, 120);
            Visible = false;
            comboBoxVariationTheme.SelectedIndexChanged += (sender, e) => VariationThemeChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(labelVariationTheme);
            Controls.Add(comboBoxVariationTheme);
            Controls.Add(flowLayoutPanelVariationen);
        }

        public event EventHandler VariationThemeChanged;

        /// <summary>
        /// Both the empty entry and no selection give an empty string.
        /// </summary>
        public string SelectedVariationTheme => Convert.ToString(comboBoxVariationTheme.SelectedItem);

        /// <summary>
        /// Only the panel's controls that implement the mapper interface, in their panel order.
        /// </summary>
        public List<IAdHocVariationThemeMapperUserControl> AdHocVariationThemeMapperUserControls =>
            flowLayoutPanelVariationen.Controls.OfType<IAdHocVariationThemeMapperUserControl>().ToList();

        public void SetVariationThemes(string beschriftung, List<string> variationThemes)
        {
            labelVariationTheme.Text = beschriftung;
            comboBoxVariationTheme.Items.Clear();
            // The empty first entry stands for no theme. Selecting it makes every call start from
            // no theme and raise VariationThemeChanged for it.
            comboBoxVariationTheme.Items.Add("");
            comboBoxVariationTheme.Items.AddRange(variationThemes.Cast<object>().ToArray());
            comboBoxVariationTheme.SelectedIndex = 0;
            Visible = variationThemes.Count > 0;
        }

        public void SetAmazonVariationen(List<IAmazonVariationen> amazonVariationen)
        {
            // The controls are copied to a list first, because disposing a control removes it from
            // the panel's Controls and would change the collection while it is walked.
            foreach (Control zeile in flowLayoutPanelVariationen.Controls.Cast<Control>().ToList())
            {
                zeile.Dispose();
            }
            foreach (IAmazonVariationen amazonVariation in amazonVariationen)
            {
                flowLayoutPanelVariationen.Controls.Add(new AdHocVariationThemeMapperUserControl(amazonVariation));
            }
        }
    }
}
