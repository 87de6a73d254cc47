namespace CYLATRO.Wawi.Leitcode.Core.Contracts
{
    /// <summary>
    /// Whether an address can be given a Leitcode, or what of it the street directory does not know.
    /// </summary>
    public enum LeitcodeResultType
    {
        /// <summary>Not checked: an address outside Germany.</summary>
        None,
        ZipcodeNotFound,
        StreetNotFound,
        HouseNumberNotFound,
        Possible
    }
}
