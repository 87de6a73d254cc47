using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.Forms.Amazon.AmazonListing;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    /// <summary>
    /// Maps the Wawi's variations to Amazon's (pf_amazon_variation_mapping), which the listing of a father article takes
    /// its variation theme and its children's variation fields from: all of them from the settings (Run), or, while
    /// listing, the given ones that are mapped to none.
    /// </summary>
    public class WawiToAmazonVariationController : IWawiToAmazonVariationController
    {
        private readonly AmazonDatabaseGateway _amazonDatabaseGateway = new AmazonDatabaseGateway();

        public static void Run()
        {
            var controller = new WawiToAmazonVariationController();
            controller.RunFor(controller._amazonDatabaseGateway.GetWawiVariationen());
        }

        public DialogResult RunMinimalVersionForVariations(List<string> variationsEigenschaften)
        {
            return RunFor(variationsEigenschaften);
        }

        /// <summary>
        /// On Speichern each variation takes the Amazon variation chosen for it; Löschen drops the selected ones' mappings.
        /// </summary>
        private DialogResult RunFor(IEnumerable<string> wawiVariationen)
        {
            Dictionary<int, string> amazonVariationen = _amazonDatabaseGateway.GetAmazonVariationen();
            Dictionary<string, int> mappings = _amazonDatabaseGateway.GetWawiToAmazonVariationMappings();
            using (var form = new WawiToAmazonVariationForm(wawiVariationen.Select(wawiVariation => new KeyValuePair<string, string>(wawiVariation,
                                                                    mappings.TryGetValue(wawiVariation, out int key) && amazonVariationen.TryGetValue(key, out string name) ? name : "")),
                                                            amazonVariationen.Values))
            {
                form.LoeschenButtonClick += (sender, e) => form.TakeSelectedVariationen().ForEach(_amazonDatabaseGateway.DeleteWawiToAmazonVariationMapping);
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    foreach (KeyValuePair<string, string> mapping in form.GetMappings())
                    {
                        int amazonVariationenKey = amazonVariationen.FirstOrDefault(variation => variation.Value == mapping.Value).Key;
                        if (amazonVariationenKey == 0)
                        {
                            _amazonDatabaseGateway.DeleteWawiToAmazonVariationMapping(mapping.Key);
                        }
                        else if (!_amazonDatabaseGateway.IsWawiMappedToAmazonVariation(mapping.Key, amazonVariationenKey))
                        {
                            _amazonDatabaseGateway.AddWawiToAmazonVariationMapping(mapping.Key, amazonVariationenKey);
                        }
                    }
                }
                return result;
            }
        }
    }
}
