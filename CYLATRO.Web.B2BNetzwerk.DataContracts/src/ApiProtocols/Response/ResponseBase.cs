namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using CYLATRO.Shared.Logging;

    /// <summary>
    /// Base for every response: carries call result, whether processing continues, a user-facing
    /// error and log entries.
    /// </summary>
    [DataContract]
    public abstract class ResponseBase : IResponseBase
    {
        /// <summary>
        /// Defaults describe a finished, successful call with no error and an empty log list, so
        /// callers only set what differs.
        /// </summary>
        protected ResponseBase()
        {
            this.Proceed = CallProceed.Proceed;
            this.Result = CallResult.Success;
            this.ShowError = string.Empty;
            // Never null after construction, so entries can be added without a check.
            this.LogList = new List<LogItem>();
        }

        /// <summary>
        /// Ergebnis des Requests. Bei Fehler muss das Result auf Success stehen (Request Result). Wird Success zurückgegeben und die einzelnen Ergebnisse wurden nicht durchprozessiert
        /// dann muss OutboundResult.ErrorMessage / Result.ErrorMessage beim Aufrufer ausgewertet werden!
        /// </summary>
        [DataMember]
        public CallResult Result { get; set; }

        /// <summary>
        /// Anzeigen, das Request WEITER bearbeitet werden soll, NICHT fertig bearbeitet ist
        /// </summary>
        [DataMember]
        public CallProceed Proceed { get; set; }

        /// <summary>
        /// Eine Fehlermeldung, die der Endanwender sieht
        /// </summary>
        [DataMember]
        public string ShowError { get; set; }

        /// <summary>
        /// Eine Liste mit Log-Einträgen, die nicht zwingend zu einem Fehler führen müssen
        /// </summary>
        [DataMember]
        public List<LogItem> LogList { get; set; }

        /// <summary>
        /// Exception is a data member, so whatever is assigned here must itself be serializable by
        /// the data contract serializer.
        /// </summary>
        [DataMember]
        public Exception Exception { get; set; }

        /// <summary>
        /// Der aktuelle Status des Fulfillments
        /// </summary>
        [DataMember]
        public string ServerStatus { get; set; }
    }
}
