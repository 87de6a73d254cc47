// Stand-in for the banking SDK's FinTS dialog with a bank (not served by NuGet). The banks' FinTS servers are not
// reached: a dialog takes the PIN as the real one does, then ends with an error that names the bank, so the module's
// own error handling runs.
using System;
using System.Text;

namespace Galvira.FinTS.Online
{
    public sealed class FinBanking : IDisposable
    {
        private readonly FinCredentialManager _credentials;
        private readonly IFinDocket _docket;
        private readonly StringBuilder _trace = new StringBuilder();

        public FinBanking(FinContact contact, FinCredentialManager credentials, IFinDocket docket)
        {
            Contact = contact;
            _credentials = credentials;
            _docket = docket;
        }

        public FinContact Contact { get; }

        public FinDialogState State { get; private set; } = FinDialogState.NotInitialized;

        /// <summary>The messages of this dialog, one a line.</summary>
        public string TraceText => _trace.ToString();

        public FinDialogResult BeginDialog(string customerId)
        {
            if (string.IsNullOrEmpty(_credentials.GetPin(Contact)))
            {
                return new FinDialogResult(FinDialogResultCode.Cancelled, "Keine PIN angegeben.");
            }

            return Unreachable("HKIDN");
        }

        public FinDialogResult SendOrder(FinOrder order)
        {
            return Unreachable(order.SegmentType);
        }

        public FinDialogResult SendContinue()
        {
            return Unreachable("HKTAN");
        }

        public FinDialogResult SendConfirmationOfPayee(string vopId)
        {
            return Unreachable("HKVPA");
        }

        public void TermDialog()
        {
            State = FinDialogState.Terminated;
        }

        public void Dispose()
        {
            State = FinDialogState.Terminated;
        }

        private FinDialogResult Unreachable(string segmentType)
        {
            var text = $"Der FinTS-Server der Bank {Contact.BankCode} ist nicht erreichbar.";
            _trace.AppendLine($"{segmentType}: 9800 {text}");
            _docket?.Append(segmentType, 9800, text);
            return new FinDialogResult(FinDialogResultCode.Error, text, new FinMessage(9800, text));
        }
    }
}
