/*
 * Severity of a shipping message, in steps of ten from Unknown to ProviderFatal. Leading zeros
 * have no effect in C#, so 010 is ten, not octal eight.
 */
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Models.MVCModels.Versand;

public enum ShippingMessageType
{
    [CYLATRODisplayName("Unbekannt")]
    Unknown = 000,

    [CYLATRODisplayName("Info")]
    Info = 010,

    [CYLATRODisplayName("Warnung")]
    Warning = 020,

    [CYLATRODisplayName("Fehler")]
    Error = 030,

    [CYLATRODisplayName("Schwerer Fehler")]
    Fatal = 040,

    [CYLATRODisplayName("Schwerer Fehler (Versanddienstleister)")]
    ProviderFatal = 050,
}
