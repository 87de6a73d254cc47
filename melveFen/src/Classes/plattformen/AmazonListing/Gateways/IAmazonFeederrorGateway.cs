/*
 * Reads stored Amazon feed errors for one SKU and a DateTime, returned as a list.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.Interfaces;

namespace melveFen.Classes.plattformen.AmazonListing.Gateways
{
    public interface IAmazonFeederrorGateway
    {
        List<ICylatroPfAmazonFeederror> GetFeederrorBySkuAndDate(string sku, DateTime dateTime);
    }
}
