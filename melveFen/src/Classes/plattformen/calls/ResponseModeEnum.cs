namespace melveFen.Classes.plattformen.calls
{
    /// <summary>
    /// How a call's reply is read (<see cref="Call.ResponseMode"/>).
    /// </summary>
    public static class ResponseModeEnum
    {
        /// <summary>Plain XML.</summary>
        public const int CURLRESPONSE_XML = 1;

        /// <summary>Text, gzipped by the service.</summary>
        public const int CURLRESPONSE_STRING = 2;

        /// <summary>Plain JSON.</summary>
        public const int CURLRESPONSE_JSON = 3;
    }
}
