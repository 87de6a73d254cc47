namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Enums;

/// <summary>
/// Push modes are 0 and 1, pull modes are 2 to 4; Metadata pushes while MetadataPull fetches.
/// </summary>
public enum ScxApiModeType
{
    /// <summary>
    /// Push API: partner sends event data to CYLATRO.
    /// </summary>
    Event = 0,

    /// <summary>
    /// Push API: partner sends metadata to CYLATRO.
    /// </summary>
    Metadata = 1,

    /// <summary>
    /// Pull API: CYLATRO fetch information of a report from partner
    /// </summary>
    Report = 2,

    /// <summary>
    /// Pull API: CYLATRO fetch partner’s channel list
    /// </summary>
    Channel = 3,

    /// <summary>
    /// Pull API: CYLATRO fetch partner’s MetaData list
    /// </summary>
    MetadataPull = 4
}
