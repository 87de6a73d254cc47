namespace CYLATRO.Wawi.Leitcode.Core.Contracts
{
    /// <summary>
    /// The street of an address against the streets of its postcode.
    /// </summary>
    public class LeitcodeStrasseResult
    {
        public LeitcodeStrasseResult(NormalizedStreet street, string foundStreet, StringMatchType matchType)
        {
            NormalizedStreet = street.Name;
            NormalizedNumber = street.Number?.ToString();
            RawPostfix = street.Postfix;
            NumberMatchType = street.NumberMatchType;
            FoundStreet = foundStreet;
            AssembledStreet = foundStreet == null ? null : foundStreet + street.Postfix;
            MatchType = matchType;
        }

        /// <summary>The street's name, normalized as the directory's sort names.</summary>
        public string NormalizedStreet { get; }

        public string NormalizedNumber { get; }

        /// <summary>The house number as written.</summary>
        public string RawPostfix { get; }

        /// <summary>The directory's name of the street; null when none matches.</summary>
        public string FoundStreet { get; }

        /// <summary>The directory's street with the address's house number.</summary>
        public string AssembledStreet { get; }

        public StringMatchType MatchType { get; }

        public HouseNumberMatchType NumberMatchType { get; }
    }
}
