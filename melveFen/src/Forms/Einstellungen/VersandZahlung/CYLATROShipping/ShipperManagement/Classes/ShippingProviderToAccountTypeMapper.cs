/*
 * Works out which account types can be offered for a shipping service provider, using a static
 * table from provider type to the AccountType values it permits.
 * GetPossibleAccountTypesForShippingProvider reads all AccountType values as EnumValue items
 * through EnumReader, then keeps only those listed for the provider's type. A provider type
 * missing from the table gets every value, and a null provider gets an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using static prireTec.classes.solsaTec.cylatroShipperaccountBase;
using prireTec.classes.solsaTec.Shipping;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.Classes;

internal class ShippingProviderToAccountTypeMapper
{
    /// <summary>
    /// Each listed provider permits Create, and only the two UPS entries add Tracking. The table is
    /// static, so all callers share it.
    /// </summary>
    private static Dictionary<cylatroShippingserviceproviderBase.ShippingServiceProviderType, AccountType[]> _mapping = new()
    {
        { cylatroShippingserviceproviderBase.ShippingServiceProviderType.DHLLVP, [AccountType.Create] },
        { cylatroShippingserviceproviderBase.ShippingServiceProviderType.DPDPiecepool, [AccountType.Create] },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.DPD,
            [AccountType.Create, AccountType.Return]
        },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.Liefery,
            [AccountType.Create, AccountType.Return]
        },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.DSV,
            [AccountType.Create, AccountType.Return]
        },
        { cylatroShippingserviceproviderBase.ShippingServiceProviderType.HermesDe, [AccountType.Create] },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.UPSProvider,
            [AccountType.Create, AccountType.Tracking, AccountType.Return]
        },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.UPSFennedor,
            [AccountType.Create, AccountType.Tracking, AccountType.Return]
        },
        { cylatroShippingserviceproviderBase.ShippingServiceProviderType.HermesDeOld, [AccountType.Create] },
        { cylatroShippingserviceproviderBase.ShippingServiceProviderType.FedEx, [AccountType.Create] },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.GLSCom,
            [AccountType.Create, AccountType.Return]
        },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.GLSDeDirect,
            [AccountType.Create, AccountType.Return]
        },
        { cylatroShippingserviceproviderBase.ShippingServiceProviderType.ParcelOne, [AccountType.Create] },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.Borderguru,
            [AccountType.Create, AccountType.Return]
        },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.HermesUK,
            [AccountType.Create, AccountType.Return]
        },
        {
            cylatroShippingserviceproviderBase.ShippingServiceProviderType.FedExPre,
            [AccountType.Create, AccountType.Return]
        },
    };

    internal static List<EnumValue> GetPossibleAccountTypesForShippingProvider(IShippingServiceProviderModel shippingProvider)
    {
        // A null provider yields an empty list rather than an exception, so callers get no choices
        // instead of a crash.
        if (shippingProvider == null)
        {
            return new List<EnumValue>();
        }

        IEnumerable<EnumValue> types = EnumReader.GetValues<AccountType>();
        // A provider type with no entry is not restricted, so the unfiltered list is returned.
        if (!_mapping.ContainsKey(shippingProvider.nShippingServiceProviderType))
        {
            return types.ToList();
        }

        var allowedTypes = _mapping[shippingProvider.nShippingServiceProviderType];
        // EnumInstance is cast back to AccountType so that it can be matched against the array.
        // Where is lazy and only runs at ToList below. For example, DPD maps to Create and Return,
        // so Tracking is dropped. The result keeps EnumReader's order, not the array's order.
        types = types.Where(accountType => allowedTypes.Contains((AccountType)accountType.EnumInstance));

        return types.ToList();
    }
}
