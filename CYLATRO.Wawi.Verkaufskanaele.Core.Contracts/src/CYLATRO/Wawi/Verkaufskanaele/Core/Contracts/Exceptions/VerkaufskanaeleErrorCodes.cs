/*
 * Collects string error codes for connector and shop failures as compile-time constants. Each use
 * is inlined into the referencing assembly, so changing a value takes effect only after every
 * referencing assembly is recompiled.
 */
namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.Exceptions;

/// <summary>
/// String-based error codes for the centralized error handling pipeline.
/// Public REST API error codes (non-Verkaufskanaele exceptions) live in VerkaufskanaeleApiErrorCodes.
/// </summary>
public static class VerkaufskanaeleErrorCodes
{
    public const string TimeoutError = "TIMEOUT_ERROR";
    public const string ConnectorUnavailable = "CONNECTOR_UNAVAILABLE";
    /// <summary>
    /// From here the connector codes use lowercase kebab case instead of upper snake case. Any
    /// consumer matching a code must use this exact text, not the constant name.
    /// </summary>
    public const string ConnectorAuthenticationFailed = "connector-authentication-failed";
    public const string ConnectorUnreachable = "connector-unreachable";
    public const string ConnectorInvalidResponse = "connector-invalid-response";
    public const string ConnectorTaxRateNotMapped = "connector-taxrate-not-mapped";
    public const string ShopCustomerGroupsStillInUse = "shop-customer-groups-still-in-use";
    /// <summary>
    /// Shop codes mix both casing styles, so look up the literal value before matching on it.
    /// </summary>
    public const string ShopWawiVersionUnsupported = "SHOP_WAWI_VERSION_UNSUPPORTED";
    public const string ShopUnavailable = "SHOP_UNAVAILABLE";
    public const string ShopCredentialsIncomplete = "SHOP_CREDENTIALS_INCOMPLETE";
    public const string ShopModuleLicenseKeyRequired = "SHOP_MODULE_LICENSE_KEY_REQUIRED";
    public const string ShopModuleAlreadyActive = "SHOP_MODULE_ALREADY_ACTIVE";
    public const string ShopAuthenticationFailed = "shop-authentication-failed";
    public const string ShopUnreachable = "shop-unreachable";
    /// <summary>
    /// This is a different string from TimeoutError above.
    /// </summary>
    public const string ShopConnectionTimedOut = "shop-connection-timed-out";
    public const string ShopIncompatibleVersion = "shop-incompatible-version";
    public const string ShopInvalidResponse = "shop-invalid-response";
    public const string ShopNotConfigured = "shop-not-configured";
}
