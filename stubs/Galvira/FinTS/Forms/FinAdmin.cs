// Stand-in for the banking SDK's FinTS contact administration (not served by NuGet): creates a PIN/TAN contact from the
// bank code and user id the user enters (the bank's name from the bank directory). Synchronising, PIN changes and key
// files need the bank's FinTS server, which is not reached: they report so and change nothing.
using System.Windows.Forms;
using Galvira.FinTS.Banks;

namespace Galvira.FinTS.Forms
{
    public sealed class FinAdmin
    {
        private readonly IFinContactFolder _folder;
        private readonly FinBanksFile _banks;

        public FinAdmin(IFinContactFolder folder, FinBanksFile banks)
        {
            _folder = folder;
            _banks = banks;
        }

        /// <summary>A new PIN/TAN contact, or null when the user cancels.</summary>
        public FinContact NewContact(IWin32Window owner, bool pinTan)
        {
            var contact = new FinContact { IsPinTan = pinTan };
            using (var form = new FinContactForm("FinTS-Zugang anlegen") { HideAccounts = true })
            {
                if (form.ShowDialog(contact) != DialogResult.OK || string.IsNullOrWhiteSpace(contact.BankCode))
                {
                    return null;
                }
            }

            if (string.IsNullOrWhiteSpace(contact.ContactName))
            {
                contact.ContactName = _banks?.GetBankName(contact.BankCode) ?? contact.BankCode;
            }

            _folder?.Add(contact);
            return contact;
        }

        public void SyncContact(IWin32Window owner, FinContact contact)
        {
            Unreachable(owner, contact, "Synchronisieren");
        }

        public void ChangeOnlinePin(IWin32Window owner, FinContact contact)
        {
            Unreachable(owner, contact, "PIN-Änderung");
        }

        public void ChangeMediaPin(IWin32Window owner, FinContact contact)
        {
            Unreachable(owner, contact, "PIN-Änderung");
        }

        public void InternalizeKeyFile(IWin32Window owner, FinContact contact)
        {
            Unreachable(owner, contact, "Schlüsseldatei übernehmen");
        }

        private static void Unreachable(IWin32Window owner, FinContact contact, string action)
        {
            MessageBox.Show(owner, $"{action}: Der FinTS-Server der Bank {contact.BankCode} ist nicht erreichbar.", "FinTS", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
