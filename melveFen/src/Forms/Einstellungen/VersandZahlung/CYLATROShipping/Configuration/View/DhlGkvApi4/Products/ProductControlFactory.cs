/*
 * Turns a Product value into a new editing control for that product, returned through the shared
 * ProductControlBase type.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
    public static class ProductControlFactory
    {
        #region methods

        public static ProductControlBase GetProductControl(Product product)
        {
            // A new control is built on every call and nothing is cached, so repeated calls for
            // the same product give separate instances.
            switch (product)
            {
                case Product.Paket:
                    return new PaketControl();

                case Product.PaketInternational:
                    return new PaketInternationalControl();

                case Product.Europaket:
                    return new EuropaketControl();

                case Product.Kleinpaket:
                    return new KleinpaketControl();

                case Product.WarenpostInternational:
                    return new WarenpostInternationalControl();

                // Any Product value without a case above throws ArgumentOutOfRangeException
                // instead of returning null, so each product offered needs its own case here.
                default:
                    throw new ArgumentOutOfRangeException(nameof(product));
            }
        }

		#endregion
	}
}
