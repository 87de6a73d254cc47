// Stand-in for Amazon Pay's API SDK (not served): regions, environments, currencies and the answer every call gives.
using System.Collections.Generic;

namespace Amazon.Pay.API.Types
{
    public enum Region
    {
        UnitedStates,
        Europe,
        Japan
    }

    public enum Environment
    {
        Live,
        Sandbox
    }

    public enum Currency
    {
        EUR,
        GBP,
        JPY,
        USD,
        AUD,
        CHF,
        DKK,
        HKD,
        NOK,
        NZD,
        SEK,
        ZAR
    }

    /// <summary>An answer of Amazon Pay: its status, whether it succeeded, and the raw body.</summary>
    public class AmazonPayResponse
    {
        public bool Success => Status >= 200 && Status < 300;

        public int Status { get; set; }

        public string RawResponse { get; set; }

        public Dictionary<string, string> Headers { get; set; } = new Dictionary<string, string>();
    }
}
