namespace CYLATRO.WawiApi.Core.Contracts
{
    /// <summary>
    /// Names under which the Wawi API keeps its sessions.
    /// </summary>
    public static class WawiApiConstants
    {
        /// <summary>The application key of the API's root sessions, from which the API's callers are let in.</summary>
        public const string RootSessionApplicationKey = "WawiApi";

        /// <summary>The custom identifier of a root session that the cloud opened through the tunnel.</summary>
        public const string CloudConnectedCustomIdentifier = "CloudConnected";
    }
}
