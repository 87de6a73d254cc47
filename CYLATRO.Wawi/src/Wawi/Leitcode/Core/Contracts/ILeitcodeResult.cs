namespace CYLATRO.Wawi.Leitcode.Core.Contracts
{
    /// <summary>
    /// The outcome of checking an address against the street directory.
    /// </summary>
    public interface ILeitcodeResult
    {
        LeitcodeResultType ResultType { get; }

        /// <summary>
        /// The city as checked against the postcode's places; null when the postcode is unknown.
        /// </summary>
        LeitcodeOrtResult Ort { get; }

        /// <summary>
        /// The street as checked against the postcode's streets; null when the postcode is unknown.
        /// </summary>
        LeitcodeStrasseResult Strasse { get; }
    }
}
