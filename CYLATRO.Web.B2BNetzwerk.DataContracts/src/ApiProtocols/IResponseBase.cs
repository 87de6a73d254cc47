using System;
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols
{
    /// <summary>
    /// Result and Proceed are independent, so a Failed can still say Proceed. Because of the enum
    /// defaults, a fresh response reads as Success and Proceed.
    /// </summary>
    public interface IResponseBase
    {
        CallResult Result { get; set; }
        CallProceed Proceed { get; set; }        
        string ShowError { get; set; }
        List<LogItem> LogList { get; set; }
        /// <summary>
        /// Carries the exception object inside the response, so errors can reach the caller without
        /// being thrown.
        /// </summary>
        Exception Exception { get; set; }
        string ServerStatus { get; set; }
    }
}
