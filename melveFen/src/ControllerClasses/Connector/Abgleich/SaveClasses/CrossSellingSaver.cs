/*
 * Writes incoming cross-selling entries as host cross-sell links. All existing links and groups
 * are loaded once, when the saver is created. Both caches grow as records are saved, so later
 * entries handled by the same instance see the new ones. For each entry, the code resolves a group
 * for every item and saves one link per target product not yet linked to the source product. It
 * then records an acknowledgement and raises OnEntitySaved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Interfaces;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
    public class CrossSellingSaver : EntitySaver
    {
        public AckData Save(List<CrossSelling> crossSellings, out List<Exception> exceptions)
        {
            var ackData = new AckData();
            exceptions = new List<Exception>();

            string message = default;

            // Entries whose product has no host id above 0 are skipped completely, with no link,
            // no acknowledgement and no event.
            foreach (var crossSelling in crossSellings.Where(item => item.ProductId.HostId > 0))
            {
                // An invalid string length only produces a warning; the entry is still saved.
                if (!crossSelling.StringLengthsAreValid(ref message))
                {
                    Warn($"CrossSelling {crossSelling.Id.EndpointId} - {message}");
                }

                // This is a per-product copy of the links. A new link is added both here and to
                // the cache, which keeps the duplicate check current for this entry and for later
                // ones.
                var vorhandeneCrossSellings = _alleCrossSellings.Where(item => item.kArtikel == crossSelling.ProductId.HostId).ToList();

                foreach (var item in crossSelling.Items)
                {
                    var crossSellingGruppe = GetXSellGruppe(item, _shop);
                    foreach (var id in item.ProductIds)
                    {
                        // The duplicate check compares only the target article and ignores the
                        // group. For example, if product 5 already links to 7 in group 2, an item
                        // in group 3 that lists 7 adds nothing.
                        if (vorhandeneCrossSellings.All(x => x.kXSellArtikel != id.HostId))
                        {
                            var xSell = new cylatroXsell
                            {
                                kArtikel = crossSelling.ProductId.HostId,
                                kXSellArtikel = id.HostId,
                                kXSellGruppe = crossSellingGruppe.kXSellGruppe
                            };
                            xSell.Save();
                            _alleCrossSellings.Add(xSell);
                            vorhandeneCrossSellings.Add(xSell);
                        }
                    }

                }
                // The acknowledgement is added even when every target was already linked.
                ackData.Add(EntityType.Product, crossSelling.ProductId.HostId, crossSelling.Id.EndpointId);
                // The event is raised with a null sender and null arguments.
                OnEntitySaved?.Invoke(null, null);
            }

            return ackData;
        }

        /// <summary>
        /// Without a usable group id (null, empty endpoint id or host id 0) the shop-type default
        /// group is used; an unknown host id also falls back to the default group.
        /// </summary>
        private cylatroXsellgruppe GetXSellGruppe(CrossSellingItem crossSelling, drameTor shop)
        {
            cylatroXsellgruppe xsg;
            if (crossSelling.CrossSellingGroupId == null || string.IsNullOrEmpty(crossSelling.CrossSellingGroupId.EndpointId) || crossSelling.CrossSellingGroupId.HostId == 0)
            {
                xsg = _crossSellingGruppen.FirstOrDefault(item => item.cName == $"{shop.ConnectorShoptypName}-CrossSelling");
            }
            else
            {
                xsg = _crossSellingGruppen.FirstOrDefault(item => item.kXSellGruppe == crossSelling.CrossSellingGroupId.HostId)
                      ?? _crossSellingGruppen.FirstOrDefault(item => item.cName == $"{shop.ConnectorShoptypName}-CrossSelling");
            }
            // If no default group exists yet, one is created. Its key comes from spGetAndUpdatePK
            // for tXSellGruppe, and its name is the shop type followed by "-CrossSelling".
            if (xsg == null)
            {
                xsg = new cylatroXsellgruppe
                {
                    // Sprache der CrossSellinggruppe spielt keine Rolle
                    kSprache = cylatroSpracheusedList.Standard.kSprache,
                    cName = $"{shop.ConnectorShoptypName}-CrossSelling",
                    kXSellGruppe = int.Parse(prireTec.classes.solsaTec.StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", new object[] { "tXSellGruppe" })),
                };
                xsg.insertInDB();
                // The new group is cached, so later lookups in this instance find it instead of
                // creating another one.
                _crossSellingGruppen.Add(xsg);
                Warn($"Shop unterstützt keine individuellen Cross-Selling-Gruppen. Cross-Selling-Gruppe '{xsg.cName}' wurde in der Wawi angelegt. Über diese Gruppe können Cross-Seller für den Shop gepflegt werden.");
            }

            return xsg;
        }

        /// <summary>
        /// Both lists are loaded by field initializers, so each new saver instance reads all links
        /// and groups afresh.
        /// </summary>
        private readonly cylatroXsellList _alleCrossSellings = cylatroXsellList.FindAll();
        private readonly cylatroXsellgruppeList _crossSellingGruppen = cylatroXsellgruppeList.FindAll();
    }
}
