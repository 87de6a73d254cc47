// Stand-in for the banking SDK's EBICS set-up wizard (not served by NuGet): asks for a new contact's access data and
// keeps the contact in the folder; the bank's server, which would receive the subscriber's keys (INI, HIA), is not reached.
using System.Windows.Forms;

namespace Galvira.EBICS.Admin
{
    public class EbicsWizard
    {
        private readonly IEbicsContactFolder _folder;

        public EbicsWizard(IEbicsContactFolder folder, EbicsContact[] contacts, EbicsContact template)
        {
            _folder = folder;
        }

        /// <summary>The new contact, added to the folder; null when the user cancels or leaves the host, user or address empty.</summary>
        public EbicsContact NewContact(IWin32Window owner, EbicsContact template, string title)
        {
            var contact = new EbicsContact { ContactName = template?.ContactName, HostID = template?.HostID, PartnerID = template?.PartnerID, UserID = template?.UserID, Url = template?.Url };
            using (var form = new EbicsContactForm(new[] { contact }) { Text = title })
            {
                if (form.ShowSettings(owner, contact) != DialogResult.OK
                    || string.IsNullOrWhiteSpace(contact.HostID) || string.IsNullOrWhiteSpace(contact.UserID) || string.IsNullOrWhiteSpace(contact.Url))
                {
                    return null;
                }
            }

            _folder.Add(contact);
            return contact;
        }
    }
}
