/*
 * Maps a Product enum value to a new instance of the product-specific subclass of
 * ProductControlBase, so the caller gets a fresh editor for the selected product.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.Products
{
    public static class ProductControlFactory
    {
        public static ProductControlBase GetProductControl(Product product)
        {
            // Each call builds a new control, and the factory keeps no reference to it, so the
            // caller must attach or dispose it.
            switch (product)
            {
                case Product.Paket:
                    return new PaketControl();
                case Product.PaketInternational:
                    return new PaketInternationalControl();
                case Product.Europaket:
                    return new EuropaketControl();
                case Product.PaketConnect:
                    return new PaketConnectControl();
                case Product.PaketAustria:
                    return new PaketAustriaControl();
                case Product.PaketAustriaInternational:
                    return new PaketAustriaInternationalControl();
                case Product.PaketAustriaConnect:
                    return new PaketAustriaConnectControl();
                case Product.WarenpostNational:
                    return new WarenpostNationalControl();
                case Product.WarenpostInternational:
                    return new WarenpostInternationalControl();
                // Values outside the nine cases end here, including integers cast to Product that
                // match no member; the exception names the product parameter.
                default:
                    throw new ArgumentOutOfRangeException(nameof(product));
            }
        }
    }
}
