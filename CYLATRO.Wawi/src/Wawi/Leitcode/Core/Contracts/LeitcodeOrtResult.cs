namespace CYLATRO.Wawi.Leitcode.Core.Contracts
{
    /// <summary>
    /// The city of an address against the places of its postcode.
    /// </summary>
    public class LeitcodeOrtResult
    {
        public LeitcodeOrtResult(string normalized, string found, StringMatchType matchType)
        {
            Normalized = normalized;
            Found = found;
            MatchType = matchType;
        }

        /// <summary>The address's city, normalized.</summary>
        public string Normalized { get; }

        /// <summary>The directory's place of the postcode.</summary>
        public string Found { get; }

        public StringMatchType MatchType { get; }
    }
}
