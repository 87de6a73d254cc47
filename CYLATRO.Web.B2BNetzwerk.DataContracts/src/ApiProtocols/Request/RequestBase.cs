namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Request
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Base for every request; each request carries the Wawi version and the auth token from the
    /// init call.
    /// </summary>
    [DataContract]
    public abstract class RequestBase
    {
        /// <summary>
        /// Versionsnummer der Wawi (WICHTIG)
        /// </summary>
        [DataMember]
        public Version WawiVersion { get; set; }

        /// <summary>
        /// Der Auth-Token, den der Server bei InitRequest gesendet hat WICHTIG!
        /// </summary>
        [DataMember]
        public string AuthKey { get; set; }

    }
}
