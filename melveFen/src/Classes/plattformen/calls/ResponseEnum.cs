namespace melveFen.Classes.plattformen.calls
{
    /// <summary>
    /// How a call's reply is read, under the name the FBA inbound calls use (the values of <see cref="ResponseModeEnum" />).
    /// </summary>
    public static class ResponseEnum
    {
        /// <summary>Plain JSON.</summary>
        public const int JSON = ResponseModeEnum.CURLRESPONSE_JSON;
    }
}
