/*
 * Shows a checkable list of Amazon categories, each with its marketplace name, and a combo box
 * that narrows the list to one marketplace. The constructor builds the marketplace choices from
 * the categories themselves and fills the list once, and every later filter change refills it from
 * the same category list. While the list is refilled a flag mutes the check events. As a result,
 * KategorieStateChanged is raised only for ticks the user makes, and it carries the category kept
 * in the item's Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing.Resources;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon.AmazonListing
{
    /// <summary>
    /// Lists the Amazon product categories with their marketplace, filtered by marketplace; ticking or unticking a
    /// category reports its new state.
    /// </summary>
    public partial class AmazonKategorieStateConfigForm : Form
    {
        /// <summary>
        /// Kept as passed in and read on every refill. The form never changes a category's nAktiv
        /// itself; it only reports the ticks.
        /// </summary>
        private readonly List<cylatroPf_amazon_group> _kategorien;
        private readonly IDictionary<int, string> _plattformNamen;
        /// <summary>
        /// True only while FillList runs, so that check events caused by the refill are not
        /// reported as user changes.
        /// </summary>
        private bool _fuelltListe;

        /// <summary>
        /// Raised with the category and whether it is now ticked.
        /// </summary>
        public event Action<cylatroPf_amazon_group, bool> KategorieStateChanged;

        public AmazonKategorieStateConfigForm(List<cylatroPf_amazon_group> kategorien, IDictionary<int, string> plattformNamen)
        {
            _kategorien = kategorien;
            _plattformNamen = plattformNamen;
            InitializeComponent();
            InitializeLocalizations();

            var plattformen = new List<KeyValuePair<int, string>>
            {
                new KeyValuePair<int, string>(0, AmazonListingResources.AmazonKategorieStateConfigControl_platformFilterComboBox_SelectedIndexChanged_Alle_Plattformen)
            };
            // One entry per distinct marketplace key among the categories, sorted by display name.
            // They come after the all-marketplaces entry with key 0, which stays first.
            plattformen.AddRange(kategorien.Select(kategorie => kategorie.kPlattform).Distinct()
                                           .Select(kPlattform => new KeyValuePair<int, string>(kPlattform, PlattformName(kPlattform)))
                                           .OrderBy(plattform => plattform.Value));
            platformFilterComboBox.DisplayMember = "Value";
            platformFilterComboBox.DataSource = plattformen;
            // Attached after DataSource is set, so the explicit FillList below does the first
            // fill.
            platformFilterComboBox.SelectedIndexChanged += (sender, e) => FillList();
            listViewKategorien.ItemChecked += ListViewKategorien_ItemChecked;
            FillList();
        }

        private void InitializeLocalizations()
        {
            Text = AmazonListingResources.AmazonKategorieStateConfigForm_Form_Text;
            dialogHeader.HeaderTitle = AmazonListingResources.AmazonKategorieStateConfigForm_Header_Title;
            dialogHeader.HeaderDescription = AmazonListingResources.AmazonKategorieStateConfigForm_Header_Description;
            dialogHeader.HotlinkTitle = AmazonListingResources.AmazonKategorieStateConfigForm_Header_Hotlink_Title;
            groupBoxFilter.Text = AmazonListingResources.AmazonKategorieStateConfigControl_GroupBox_Filter;
            columnKategorie.Text = AmazonListingResources.AmazonKategorieStateConfigColumnDefinition_ListViewColumn_Alle_Produktkategorien;
            columnMarktplatz.Text = AmazonListingResources.AmazonKategorieStateConfigColumnDefinition_ListViewColumn_Marktplatz;
        }

        private string PlattformName(int kPlattform)
        {
            // Falls back to the key as text: a key 5 missing from the dictionary shows as "5".
            return _plattformNamen.TryGetValue(kPlattform, out var name) ? name : kPlattform.ToString();
        }

        private void FillList()
        {
            // The first entry (key 0) shows the categories of every marketplace.
            int kPlattform = platformFilterComboBox.SelectedItem is KeyValuePair<int, string> plattform ? plattform.Key : 0;
            // Reset in finally, so that a refill that throws does not leave later user ticks
            // unreported.
            _fuelltListe = true;
            try
            {
                listViewKategorien.Items.Clear();
                foreach (var kategorie in _kategorien.Where(kategorie => kPlattform == 0 || kategorie.kPlattform == kPlattform))
                {
                    listViewKategorien.Items.Add(new ListViewItem(new[] { kategorie.cName, PlattformName(kategorie.kPlattform) })
                    {
                        // Ticked where nAktiv is 1; any other value shows unticked.
                        Checked = kategorie.nAktiv == 1,
                        Tag = kategorie
                    });
                }
            }
            finally
            {
                _fuelltListe = false;
            }
        }

        private void ListViewKategorien_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (_fuelltListe)
                return;
            // The Tag set in FillList gives back the category, and Checked is the state after the
            // change.
            KategorieStateChanged?.Invoke((cylatroPf_amazon_group)e.Item.Tag, e.Item.Checked);
        }
    }
}
