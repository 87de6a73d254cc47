namespace melveFen.Classes.plattformen.calls
{
    /// <summary>
    /// The reply modes of <see cref="Call.ResponseMode"/> under the name the VCS call gives them.
    /// </summary>
    public static class ThreadOutputModes
    {
        /// <summary>Plain JSON.</summary>
        public const int OUTPUT_JSON = ResponseModeEnum.CURLRESPONSE_JSON;
    }
}
