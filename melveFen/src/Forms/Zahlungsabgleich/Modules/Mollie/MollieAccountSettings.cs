/*
 * Holds the per-account Mollie options that are saved as JSON, namely an account Id, the sandbox
 * switch, whether PayPal transactions are ignored and whether extended logging is on. The JSON
 * property names are pinned by attributes on both the constructor parameters and the properties,
 * so they read and write under the same keys.
 */
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using Newtonsoft.Json;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie;

[Serializable]
internal sealed class MollieAccountSettings
{
    /// <summary>
    /// A new account gets a fresh Guid, sandbox off, PayPal transactions ignored and extended
    /// logging off.
    /// </summary>
    public MollieAccountSettings() : this(Guid.NewGuid(), false, true, false)
    {
    }

    [JsonConstructor]
    public MollieAccountSettings([JsonProperty("Id")] Guid id,
                                 [JsonProperty("UseSandbox")] bool useSandbox,
                                 [JsonProperty("IgnorePayPalTransactions")] bool ignorePayPalTransactions,
                                 [JsonProperty("ExtendedLogging")] bool? extendedLogging)
    {
        Id = id;
        UseSandbox = useSandbox;
        IgnorePayPalTransactions = ignorePayPalTransactions;
        // Stored JSON without an ExtendedLogging key arrives here as null and is read as false.
        ExtendedLogging = extendedLogging ?? false;
    }

    [JsonProperty("Id")]
    public Guid Id
    {
        get;
        set;
    }

    [JsonProperty("UseSandbox")]
    public bool UseSandbox
    {
        get;
        set;
    }

    [JsonProperty("ExtendedLogging")]
    public bool ExtendedLogging
    {
        get;
        set;
    }

    [JsonProperty("IgnorePayPalTransactions")]
    public bool IgnorePayPalTransactions
    {
        get;
        set;
    }
}
