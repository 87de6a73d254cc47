/*
 * Log entry models handed to FulfillmentSession.Log. The abstract base records the level, the
 * calling member, a creation time and an empty parameter list. It leaves LogId to subclasses, and
 * the session uses that id as the translation key. Each subclass either fixes the id or takes it
 * from the caller, and adds a payload: a response object, a Wawi log item or message, or a
 * merchant task message.
 */
using CYLATRO.Shared.Logging;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log
{
    public abstract class FulfillmentLogModelBase
    {
        /// <summary>
        /// Key for the translation lookup in FulfillmentSession.Translate and the start of its
        /// fallback message.
        /// </summary>
        public abstract string LogId { get; }

        #region Properties

        [IgnoreDataMember]
        public LogLevel LogLevel { get; set; }

        /// <summary>
        /// Serializes the level by its enum name, such as "Debug", while the enum property itself
        /// is skipped.
        /// </summary>
        [DataMember(Name = "LogLevel")]
        public string LogLevelString => LogLevel.ToString();

        public string ApiToken { get; set; }

        public string MethodName { get; set; }

        public LogUser User { get; set; }

        public object Controller { get; set; }

        public Guid SessionId { get; set; }

        public List<string> Parameter { get; set; }

        /// <summary>
        /// Set once, in local time, when the entry is built, not when it is logged.
        /// </summary>
        public DateTime Timestamp { get; private set; }

        public string LogMessage { get; set; }

        public string ControllerName { get; set; }

        public string LogTitle { get; set; }

        #endregion Properties

        #region constructor

        protected FulfillmentLogModelBase(LogLevel logLevel = LogLevel.Debug, [CallerMemberName]string methodName = null)
        {
            LogLevel = logLevel;
            MethodName = methodName;
            Timestamp = DateTime.Now;
            // Starts empty, never null, so Log's parameter checks see an empty list unless a
            // caller replaces it.
            Parameter = new List<string>();
        }

        #endregion constructor
    }

    public class FulfillmentLogResponse<T> : FulfillmentLogModelBase
    {
        #region Properties

        private readonly string _logId;

        public override string LogId => _logId;

        public T Response { get; set; }

        #endregion Properties

        #region constructor

        /// <summary>
        /// Always Debug, so the session forwards it to LogAction but never adds it to Log4User.
        /// </summary>
        public FulfillmentLogResponse(T response, string logId, [CallerMemberName] string methodName = null) : base(LogLevel.Debug, methodName)
        {
            _logId = logId;
            Response = response;
        }

        #endregion constructor
    }

    public class FulfillmentWawiLog : FulfillmentLogModelBase
    {
        #region Properties

        public DataContracts.ApiProtocols.Response.LogItem LogItem { get; set; }

        public string WawiMessage { get; set; }

        public override string LogId => "CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log.FulfillmentWawiLog";

        #endregion Properties

        #region constructor

        public FulfillmentWawiLog():base(LogLevel.Debug, null)
        {
        }

        /// <summary>
        /// The level comes from the log item, so logItem must not be null; it is read in the base
        /// call.
        /// </summary>
        public FulfillmentWawiLog(ApiProtocols.Response.LogItem logItem, [CallerMemberName] string methodName = null) : base(logItem.LogLevel, methodName)
        {
            LogItem = logItem;
        }

        public FulfillmentWawiLog(string message, LogLevel logLevel, [CallerMemberName] string methodName = null): base(logLevel, methodName)
        {
            WawiMessage = message;
        }

        #endregion constructor
    }

    public class GetMerchantTasksLog : FulfillmentLogModelBase
    {
        #region Properties

        public object Message { get; set; }

        public override string LogId => "CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Log.GetMerchantTasksLog";

        #endregion Properties

        #region constructor

        public GetMerchantTasksLog(object message, LogLevel logLevel, [CallerMemberName] string methodName = null) : base(logLevel, methodName)
        {
            Message = message;
        }

        #endregion constructor
    }
}
