using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing.Resources;
using prireTec.classes.Interfaces;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// Lists the Amazon groups with DotLiquid mappings; the remove button asks for the mappings of the selected group to
    /// be removed.
    /// </summary>
    public partial class AmazonDotLiquidMappingRemoverForm : Form, IAmazonDotLiquidMappingRemoverForm
    {
        public event EventHandler VerknuepfungenEntfernenButtonClick;

        public AmazonDotLiquidMappingRemoverForm()
        {
            InitializeComponent();
            InitializeLocalizations();
            buttonVerknuepfungEntfernen.Click += (sender, e) => VerknuepfungenEntfernenButtonClick?.Invoke(this, e);
        }

        private void InitializeLocalizations()
        {
            Text = AmazonListingResources.AmazonDotLiquidMappingRemoverForm_Form_Text;
            dialogHeader.HeaderTitle = AmazonListingResources.AmazonDotLiquidMappingRemoverForm_Header_Title;
            dialogHeader.HeaderDescription = AmazonListingResources.AmazonDotLiquidMappingRemoverForm_Header_Description;
            dialogHeader.HotlinkTitle = AmazonListingResources.AmazonDotLiquidMappingRemoverForm_Header_Hotlink_Title;
            buttonVerknuepfungEntfernen.Text = AmazonListingResources.AmazonDotLiquidMappingRemoverForm_Button_Verknuepfung_Entfernen;
            buttonSchliessen.Text = AmazonListingResources.AmazonDotLiquidMappingRemoverForm_Button_Schliessen;
        }

        public void SetAmazonGroups(List<ICylatroPfAmazonGroup> amazonGroups)
        {
            // Emptying the list (SetDataSourceToNull) clears the display member too.
            listBoxAmazonGroups.DisplayMember = nameof(ICylatroPfAmazonGroup.ProductTypeName);
            listBoxAmazonGroups.DataSource = amazonGroups;
            buttonVerknuepfungEntfernen.Enabled = amazonGroups.Count > 0;
        }

        public void SetDataSourceToNull()
        {
            listBoxAmazonGroups.DataSource = null;
        }

        public ICylatroPfAmazonGroup GetSelectedAmazonGroup()
        {
            return listBoxAmazonGroups.SelectedItem as ICylatroPfAmazonGroup;
        }
    }
}
