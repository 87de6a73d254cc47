namespace CYLATRO.Wawi.Leitcode.Core.Contracts
{
    /// <summary>
    /// A street as the street directory compares it: its name normalized, and the house number split off.
    /// </summary>
    public class NormalizedStreet
    {
        public NormalizedStreet(string name, string postfix, int? number, HouseNumberMatchType numberMatchType)
        {
            Name = name;
            Postfix = postfix;
            Number = number;
            NumberMatchType = numberMatchType;
        }

        /// <summary>
        /// Upper case, umlauts spelled out, ß as SS, "Straße" as STR, without blanks and punctuation.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The house number as written, after a blank; empty without one.
        /// </summary>
        public string Postfix { get; }

        public int? Number { get; }

        public HouseNumberMatchType NumberMatchType { get; }
    }
}
