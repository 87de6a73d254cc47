using System;
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts
{
    /// <summary>
    /// Success is the first member and so the default. A result nobody set reads as Success.
    /// </summary>
    public enum CallResult
    {
        Success,
        Failed,
        ErrorInfoB2BNetwork
    }

    /// <summary>
    /// Proceed is the default, so an unset Proceed lets the caller continue.
    /// </summary>
    public enum CallProceed
    {
        Proceed,
        Stop,
        Break
    }


    /// <summary>
    /// Identity and version of the desktop side as seen by the web client. LogItems is settable so
    /// callers can swap the whole list.
    /// </summary>
    public interface IB2BNetworkWebApi2Client
    {
        string ApiToken { get; }
        Version WawiVersion { get; }
        int BenutzerPk { get; }
        int BenutzerFirmaPk { get; }
        List<DbLogItem> LogItems { get; set; }
    }
}
