/*
 * Picks the configuration view for a shipping service provider. Map reads the provider type from
 * the given model and returns a new settings control for it, typed as
 * ShippingConfigurationControlBase. Sixteen provider types are handled, each with its own control
 * class. Any other type value leads to an exception. No instances are cached or shared, so the
 * caller gets a fresh control on every call.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlIntraship;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpress;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpressGws;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPD;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.GLS;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Hermes;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.HermesHsi;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Internetmarke;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.InternetmarkeV2;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.UPS;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration
{
    public class VersanddienstleisterEvaluator
    {
        /// <summary>
        /// Only nShippingServiceProviderType on the model is read. If the model itself is null,
        /// that read throws a NullReferenceException before any case is matched. Each call builds a
        /// new control, so two calls for the same provider give two separate instances.
        /// </summary>
        public ShippingConfigurationControlBase Map(IShippingServiceProviderModel shippingServiceProviderType)
        {
            switch (shippingServiceProviderType.nShippingServiceProviderType)
            {
                // Every case returns at once, so there is no fall-through. When a new provider
                // type is added to the enum, a case for it must be added here, or Map will throw
                // for it.
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlIntraship:
                    return new DhlIntrashipShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlExpress:
                    return new DhlExpressShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Dpd:
                    return new DpdShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Hermes:
                    return new HermesShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Internetmarke:
                    return new InternetmarkeShippingControl();
                // Internetmarkev2 is a separate enum value from Internetmarke and gets its own
                // control type, so the two never share a view.
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Internetmarkev2:
                    return new InternetmarkeV2ShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Ups:
                    return new UpsShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlVersenden:
                    return new DhlVersendenShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlExpressGws:
                    return new DhlExpressGwsSettingsControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.HermesHsi:
                    return new HermesHsiShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Gls:
                    return new GlsSettingsControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.PostAt:
                    return new PostAtShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.ParcelOne:
                    return new ParcelOneShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi3:
                    // The control is named with its full namespace, so which ShippingControl is
                    // built does not depend on the using list. DhlGkvApi4 below is written the
                    // same way.
                    return new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.ShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi4:
                    return new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Gkv4ShippingControl();
                case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DPDMeta:
                    return new DpdMetaShippingControl();
            }

            // The exception is reached only when no case matched. The nameof expression gives the
            // last identifier, so the reported parameter name is "nShippingServiceProviderType".
            throw new ArgumentOutOfRangeException(nameof(shippingServiceProviderType.nShippingServiceProviderType));
        }
    }
}
