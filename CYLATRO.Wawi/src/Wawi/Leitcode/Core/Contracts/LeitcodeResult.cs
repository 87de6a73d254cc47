/*
 * The immutable outcome of one address check: the result type with the city and street findings,
 * stored as passed, null included.
 */
namespace CYLATRO.Wawi.Leitcode.Core.Contracts
{
    public class LeitcodeResult : ILeitcodeResult
    {
        public LeitcodeResult(LeitcodeResultType resultType, LeitcodeOrtResult ort, LeitcodeStrasseResult strasse)
        {
            ResultType = resultType;
            Ort = ort;
            Strasse = strasse;
        }

        public LeitcodeResultType ResultType { get; }

        public LeitcodeOrtResult Ort { get; }

        public LeitcodeStrasseResult Strasse { get; }
    }
}
