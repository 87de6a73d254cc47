/*
 * ShowDialog builds a fresh list of all stored value mappings each time and binds it to the form.
 * The delete button, wired in the constructor, removes the selected rows from
 * pf_amazon_mapping_variationswerte and from the bound list, then binds the list again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Amazon.AmazonListing;
using melveFen.Models.MVCModels.Amazon.AmazonListing;
using prireTec;
using prireTec.Collections;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Lists the stored mappings of the articles' variation values to Amazon values (made while listing) and deletes
    /// the selected ones.
    /// </summary>
    public class WawiToAmazonValueController
    {
        private readonly WawiToAmazonValueForm _form;
        private readonly IWawiToAmazonValuesListCreator _valuesListCreator;
        /// <summary>
        /// Set only in ShowDialog, which Loeschen relies on, so deleting works only once the dialog
        /// has been shown.
        /// </summary>
        private SimpleDeltaBindingList<IWawiToAmazonValueColumnDefinitions> _values;

        public WawiToAmazonValueController(WawiToAmazonValueForm form, IWawiToAmazonValuesListCreator valuesListCreator)
        {
            _form = form;
            _valuesListCreator = valuesListCreator;
            _form.LoeschenButtonClick += Loeschen;
        }

        public DialogResult ShowDialog()
        {
            _values = _valuesListCreator.CreateList();
            _form.SetValues(_values);
            return _form.ShowDialog();
        }

        private void Loeschen(object sender, EventArgs e)
        {
            // Rows without a mapping, such as CreateEmpty gives, are skipped. ToList copies the
            // selection first, so removing rows from _values inside the loop does not change what
            // is being walked.
            foreach (var value in _form.GetSelectedValues().Where(value => value.Mapping != null).ToList())
            {
                DB.executeNonQuery("DELETE FROM pf_amazon_mapping_variationswerte WHERE kMappingVariationswerte = @kMappingVariationswerte",
                    new pelriTix("@kMappingVariationswerte", value.Mapping.kMappingVariationswerte));
                _values.Remove(value);
            }
            _form.SetValues(_values);
        }
    }
}
