namespace melveFen.Classes.plattformen.calls
{
    /// <summary>
    /// The reply modes of <see cref="Call.ResponseMode"/> under the name the VCS Lite call gives them.
    /// </summary>
    public static class CallResponseMode
    {
        /// <summary>Plain JSON.</summary>
        public const int Json = ResponseModeEnum.CURLRESPONSE_JSON;
    }
}
