// Stand-in for the banking SDK's FinTS return message of a bank (not served by NuGet): its code and text.
namespace Galvira.FinTS
{
    public sealed class FinMessage
    {
        public FinMessage(int code, string text)
        {
            Code = code;
            Text = text;
        }

        public int Code { get; }

        public string Text { get; }

        /// <summary>What the return code means for the dialog (9931/9942: the PIN; other 9xxx codes: an error; warnings and success give None).</summary>
        public FinMessageResult EvaluateMessageResult()
        {
            if (Code == 9931 || Code == 9942)
            {
                return FinMessageResult.InvalidPin;
            }

            return Code >= 9000 ? FinMessageResult.Other : FinMessageResult.None;
        }
    }
}
