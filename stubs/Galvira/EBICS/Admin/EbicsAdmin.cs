// Stand-in for the banking SDK's EBICS administration (not served by NuGet): the orders that exchange keys and PINs
// with the bank's EBICS server, which this build does not reach.
using System.Windows.Forms;

namespace Galvira.EBICS.Admin
{
    public static class EbicsAdmin
    {
        /// <summary>Fetches the bank's public keys (HPB); the server is not reached.</summary>
        public static void SyncBankKeys(Form owner, EbicsContact contact)
        {
            throw new EbicsException($"Der EBICS-Server {contact.Url} ({contact.HostID}) ist nicht erreichbar.");
        }

        /// <summary>Changes the subscriber's online PIN at the bank; the server is not reached.</summary>
        public static void ChangeOnlinePin(IWin32Window owner, EbicsContact contact)
        {
            throw new EbicsException($"Der EBICS-Server {contact.Url} ({contact.HostID}) ist nicht erreichbar.");
        }

        /// <summary>Changes the PIN of the subscriber's security medium; the stand-in keeps no keys.</summary>
        public static void ChangeMediaPin(IWin32Window owner, EbicsContact contact)
        {
            throw new EbicsException("Das Sicherheitsmedium des Teilnehmers ist nicht verfügbar.");
        }
    }
}
