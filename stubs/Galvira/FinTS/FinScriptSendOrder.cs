// Stand-in for the banking SDK's scripted FinTS order (not served by NuGet): sends an order in a dialog of its own with
// the contact's PIN and its own error handling; the bank is not reached (see FinBanking), which it reports as an error.
using System.Windows.Forms;
using Galvira.FinTS.Online;

namespace Galvira.FinTS
{
    public static class FinScriptSendOrder
    {
        public static void Execute(IWin32Window owner, FinContact contact, FinOrder order, string customerId)
        {
            using (var banking = new FinBanking(contact, new FinCredentialManager(contact.PIN), null))
            {
                var result = banking.BeginDialog(customerId);
                if (result.IsSuccess)
                {
                    result = banking.SendOrder(order);
                }

                if (!result.IsSuccess)
                {
                    throw new System.InvalidOperationException(result.ErrorText);
                }
            }
        }
    }
}
