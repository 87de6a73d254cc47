using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Forms.Amazon.AmazonListing;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Asks for the Amazon values of the article values of a group that Amazon does not accept, and keeps each mapping
    /// the user makes (pf_amazon_mapping_variationswerte), which the value mappings' form lists and the listing uses.
    /// </summary>
    public class MinimalWawiToAmazonValueController : IMinimalWawiToAmazonValueController
    {
        private readonly MinimalWawiToAmazonValueForm _form;
        private readonly List<MapItem> _itemsToConfigureMapping;
        private readonly int _groupKey;

        public MinimalWawiToAmazonValueController(MinimalWawiToAmazonValueForm form, IEnumerable<MapItem> itemsToConfigureMapping, int groupKey)
        {
            _form = form;
            _itemsToConfigureMapping = itemsToConfigureMapping.ToList();
            _groupKey = groupKey;
        }

        public DialogResult ShowDialog()
        {
            _form.SetMapItems(_itemsToConfigureMapping);
            DialogResult result = _form.ShowDialog();
            if (result == DialogResult.OK)
            {
                foreach (KeyValuePair<MapItem, string> wert in _form.GetMappedValues())
                {
                    new cylatroPf_amazon_mapping_variationswerte { kGroup = _groupKey, cWawiWert = wert.Key.WawiWert, cAmazonWert = wert.Value }.insertInDB();
                }
            }
            return result;
        }
    }
}
