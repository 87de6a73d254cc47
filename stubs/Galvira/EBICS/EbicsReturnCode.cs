// Stand-in for the banking SDK's EBICS return code (not served by NuGet): the bank's code ("000000" is success,
// "090005" no data) and its text.
namespace Galvira.EBICS
{
    public sealed class EbicsReturnCode
    {
        public EbicsReturnCode(string code, string text)
        {
            Code = code;
            Text = text;
        }

        public string Code { get; }

        public string Text { get; }

        public bool Success => Code == "000000";

        public bool SuccessOrNoData => Success || Code == "090005";

        public override string ToString()
        {
            return $"{Code} {Text}";
        }
    }
}
