/*
 * Shows value mappings as a details list with one row per mapping: its category, the Wawi value
 * and the Amazon value. Each row keeps its mapping object in Tag, so selected rows come back as
 * the same objects that SetValues received. The form deletes nothing itself. The delete button
 * only raises LoeschenButtonClick, and a handler can read GetSelectedValues and then call
 * SetValues again to show the new list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing.Resources;
using melveFen.Models.MVCModels.Amazon.AmazonListing;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// Lists the value mappings (category, the article's value, the Amazon value); the delete button asks for the
    /// selected ones to be deleted.
    /// </summary>
    public partial class WawiToAmazonValueForm : Form
    {
        public event EventHandler LoeschenButtonClick;

        public WawiToAmazonValueForm()
        {
            InitializeComponent();
            InitializeLocalizations();
            // The event is re-raised with the form as sender, not the button, so a handler can
            // reach GetSelectedValues through the sender.
            buttonLoeschen.Click += (sender, e) => LoeschenButtonClick?.Invoke(this, e);
        }

        private void InitializeLocalizations()
        {
            Text = AmazonListingResources.WawiToAmazonValueForm_Form_Text;
            dialogHeader.HeaderTitle = AmazonListingResources.WawiToAmazonValueForm_Header_Title;
            dialogHeader.HeaderDescription = AmazonListingResources.WawiToAmazonValueForm_Header_Description;
            dialogHeader.HotlinkTitle = AmazonListingResources.WawiToAmazonValueForm_Header_Hotlink_Title;
            columnKategorie.Text = AmazonListingResources.IWawiToAmazonValueColumnDefinitions_ListViewColumn_Kategorie;
            columnWawi.Text = AmazonListingResources.IWawiToAmazonValueColumnDefinitions_ListViewColumn_CYLATRO_Wawi;
            columnAmazon.Text = AmazonListingResources.IWawiToAmazonValueColumnDefinitions_ListViewColumn_Amazon;
            buttonLoeschen.Text = AmazonListingResources.WawiToAmazonValueForm_Button_Loeschen;
        }

        public void SetValues(IEnumerable<IWawiToAmazonValueColumnDefinitions> values)
        {
            // Clearing first makes SetValues replace the list, so a repeated call does not pile up
            // duplicate rows.
            listViewValues.Items.Clear();
            foreach (var value in values)
            {
                listViewValues.Items.Add(new ListViewItem(new[] { value.Kategorie, value.WawiWert, value.AmazonWert }) { Tag = value });
            }
        }

        public List<IWawiToAmazonValueColumnDefinitions> GetSelectedValues()
        {
            // The cast relies on SetValues having set Tag on every item. With nothing selected,
            // the result is an empty list.
            return listViewValues.SelectedItems.Cast<ListViewItem>().Select(item => (IWawiToAmazonValueColumnDefinitions)item.Tag).ToList();
        }
    }
}
