/*
 * Processes a shop's global configuration through the connector, throws a ConnectorException when
 * an error is reported, and then saves default attributes for the shop; the connector is either
 * built from a shop id or passed in.
 */
using System;
using prireTec.classes.ConnectorClasses;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.ConnectorClasses.Exceptions;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Connector.Shopkonfiguration
{
    public class ConnectorGlobalDataSaver
    {
        private readonly Abgleich.Connector _connector;

        public ConnectorGlobalDataSaver(int shopId)
        {
            _connector = new Abgleich.Connector(new drameTor(shopId));
        }

        public ConnectorGlobalDataSaver(Abgleich.Connector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        public void SaveGlobalData(GlobalData gobalData = null)
        {
            // A null argument makes the connector fetch the configuration itself through a config
            // call.
            gobalData = gobalData ?? _connector.ConfigCall();
            string error;
            ShopKonfigurationHelper.ProcessGlobalData(gobalData, _connector, out error);

            if (!string.IsNullOrEmpty(error))
            {
                throw new ConnectorException(error);
            }

            // Reached only when processing left the error empty; the cast requires the connector's
            // shop to be a drameTorBase.
            DefaultAttributeCreator.Save(_connector.Shop.ConnectorShoptypName, ((drameTorBase)_connector.Shop).kShop);
        }
    }
}
