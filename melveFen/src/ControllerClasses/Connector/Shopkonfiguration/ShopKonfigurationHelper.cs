using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec;
using prireTec.classes.ConnectorClasses;

namespace melveFen.ControllerClasses.Connector.Shopkonfiguration
{
    /// <summary>
    /// Takes the configuration of a connector shop over into the Wawi.
    /// </summary>
    public static class ShopKonfigurationHelper
    {
        /// <summary>
        /// Maps the shop's customer groups to the Wawi's customer groups of the same name (tShopMappingKundengruppe, which
        /// the connector's savers read): the shop's mapping is replaced by the groups found. A customer group of the shop
        /// that the Wawi does not hold is named in <paramref name="error"/>; empty when all were found.
        /// </summary>
        public static void ProcessGlobalData(GlobalData globalData, Abgleich.Connector connector, out string error)
        {
            int kShop = connector.Shop.kShop;
            var wawiGruppen = DB.getDataRows("SELECT kKundenGruppe, cName FROM dbo.tKundenGruppe").Rows.Cast<DataRow>()
                .Select(zeile => new { kKundenGruppe = Convert.ToInt32(zeile["kKundenGruppe"]), cName = Convert.ToString(zeile["cName"])?.Trim() })
                .ToList();

            var mapping = new Dictionary<int, string>();
            var fehlende = new List<string>();
            foreach (CustomerGroup gruppe in globalData?.CustomerGroups ?? new List<CustomerGroup>())
            {
                var namen = gruppe.I18ns.Select(i18n => i18n.Name?.Trim()).Where(name => !string.IsNullOrEmpty(name)).ToList();
                var wawiGruppe = wawiGruppen.FirstOrDefault(item => namen.Any(name => string.Equals(name, item.cName, StringComparison.OrdinalIgnoreCase)));
                if (wawiGruppe == null)
                {
                    fehlende.Add(namen.FirstOrDefault() ?? gruppe.Id.EndpointId);
                }
                else if (!mapping.ContainsKey(wawiGruppe.kKundenGruppe))
                {
                    mapping.Add(wawiGruppe.kKundenGruppe, gruppe.Id.EndpointId);
                }
            }

            DB.executeCommandSQL("DELETE FROM dbo.tShopMappingKundengruppe WHERE kShop = @kShop", new pelriTix("@kShop", kShop));
            foreach (KeyValuePair<int, string> eintrag in mapping)
            {
                DB.executeCommandSQL("INSERT INTO dbo.tShopMappingKundengruppe (kShop, kKundengruppe, cPKShop) VALUES (@kShop, @kKundengruppe, @cPKShop)",
                    new pelriTix("@kShop", kShop), new pelriTix("@kKundengruppe", eintrag.Key), new pelriTix("@cPKShop", eintrag.Value));
            }

            error = string.Join(Environment.NewLine, fehlende.Select(name => "Die Kundengruppe '" + name + "' des Shops gibt es in der Wawi nicht."));
        }
    }
}
