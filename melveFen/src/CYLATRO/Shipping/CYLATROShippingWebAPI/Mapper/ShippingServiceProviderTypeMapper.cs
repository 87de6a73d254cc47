/*
 * Maps the carrier interface stored on a shipping method onto the one carrier value whose printer
 * settings apply, so that every interface of a carrier, old or new, shares that carrier's
 * settings. Each group of cases falls through to a single return, and any interface not listed
 * throws.
 */
using System;
using CYLATRO.Shipping.CYLATROShippingWebAPI;
using ProviderInterface = prireTec.classes.solsaTec.Shipping.cylatroShippingserviceproviderBase.ShippingServiceProviderType;

namespace CYLATRO.Shipping.CylatroShippingWebApi.Mapper
{
    /// <summary>
    /// Maps the carrier interface of a shipping method (tShippingServiceProvider.nShippingServiceProviderType) onto the
    /// carrier whose printer settings its documents use. An interface of a carrier the printer settings do not list
    /// throws ArgumentOutOfRangeException, as the printer configuration's mappers do.
    /// </summary>
    public static class ShippingServiceProviderTypeMapper
    {
        /// <summary>
        /// Only seven carrier values can come back: DHL, DPD, HERMES, DEUTSCHE_POST, UPS, GLS and
        /// FEDEX. For example, DhlGkvApi4 falls through the DHL group and yields DHL. Values such
        /// as AMAZON or GENERIC_ADDON_SERVICE come from no interface here.
        /// </summary>
        public static ShippingServiceProviderType Map(ProviderInterface providerInterface)
        {
            switch (providerInterface)
            {
                case ProviderInterface.DhlIntraship:
                case ProviderInterface.DhlExpress:
                case ProviderInterface.DhlVersenden:
                case ProviderInterface.DhlExpressGws:
                case ProviderInterface.DhlGkvApi3:
                case ProviderInterface.DhlGkvApi4:
                case ProviderInterface.DHLLVP:
                    return ShippingServiceProviderType.DHL;
                // Dpd and DPD are separate members of the interface enum, and both are listed so
                // either one maps to DPD.
                case ProviderInterface.Dpd:
                case ProviderInterface.DPDMeta:
                case ProviderInterface.DPDPiecepool:
                case ProviderInterface.DPD:
                    return ShippingServiceProviderType.DPD;
                case ProviderInterface.Hermes:
                case ProviderInterface.HermesHsi:
                case ProviderInterface.HermesDe:
                case ProviderInterface.HermesDeOld:
                case ProviderInterface.HermesUK:
                    return ShippingServiceProviderType.HERMES;
                case ProviderInterface.Internetmarke:
                case ProviderInterface.Internetmarkev2:
                    return ShippingServiceProviderType.DEUTSCHE_POST;
                case ProviderInterface.Ups:
                case ProviderInterface.UPSProvider:
                case ProviderInterface.UPSFennedor:
                    return ShippingServiceProviderType.UPS;
                case ProviderInterface.Gls:
                case ProviderInterface.GLSCom:
                case ProviderInterface.GLSDeDirect:
                    return ShippingServiceProviderType.GLS;
                case ProviderInterface.FedEx:
                case ProviderInterface.FedExPre:
                    return ShippingServiceProviderType.FEDEX;
                // An interface value without a case, including one added to the provider enum
                // later, ends up here and throws ArgumentOutOfRangeException. Callers must catch
                // it or pass only listed interfaces.
                default:
                    throw new ArgumentOutOfRangeException(nameof(providerInterface));
            }
        }
    }
}
