/*
 * Immutable snapshot of license and token status plus messages, all set once through the
 * constructor.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.TrackAndTrace.Configuration.Contract;

public class TrackAndTraceConfigurationState
{
    public TrackAndTraceConfigurationState(
        bool licenseIsValid,
        bool tokenExists,
        IEnumerable<string> messages,
        bool tokenIsValidByDb,
        string licenseName)
    {
        LicenseIsValid = licenseIsValid;
        TokenExists = tokenExists;
        Messages = messages;
        TokenIsValidByDb = tokenIsValidByDb;
        LicenseName = licenseName;
    }

    public IEnumerable<string> Messages { get; }

    public bool LicenseIsValid { get; }

    public bool TokenExists { get; }

    public bool TokenIsValidByDb { get; }

    public string? LicenseName { get; }

    /// <summary>
    /// TokenIsValidByDb does not affect validity: a present token with a valid license is enough,
    /// so a token the database marks invalid still yields true.
    /// </summary>
    public bool IsValid => LicenseIsValid && TokenExists;
}
