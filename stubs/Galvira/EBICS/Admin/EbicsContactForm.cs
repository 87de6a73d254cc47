// Stand-in for the banking SDK's EBICS contact form (not served by NuGet): a tab control whose first page shows and
// edits the contact's access data (name, host, partner and user id, the server's address); callers add pages of their own.
using System.Windows.Forms;

namespace Galvira.EBICS.Admin
{
    public class EbicsContactForm : Form
    {
        private readonly TabControl _tabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly TextBox _name = new TextBox { Name = "tbName", Dock = DockStyle.Top };
        private readonly TextBox _hostId = new TextBox { Name = "tbHostId", Dock = DockStyle.Top };
        private readonly TextBox _partnerId = new TextBox { Name = "tbPartnerId", Dock = DockStyle.Top };
        private readonly TextBox _userId = new TextBox { Name = "tbUserId", Dock = DockStyle.Top };
        private readonly TextBox _url = new TextBox { Name = "tbUrl", Dock = DockStyle.Top };

        public EbicsContactForm(EbicsContact[] contacts)
        {
            StartPosition = FormStartPosition.CenterParent;
            var access = new TabPage("Zugang");
            foreach (var (label, box) in new[] { ("Server-Adresse", _url), ("Teilnehmer-ID", _userId), ("Kunden-ID", _partnerId), ("Host-ID", _hostId), ("Bezeichnung", _name) })
            {
                access.Controls.Add(box);
                access.Controls.Add(new Label { Text = label, Dock = DockStyle.Top });
            }

            _tabControl.TabPages.Add(access);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var ok = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_tabControl);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Shows the contact; with OK its edited access data are written back.</summary>
        public DialogResult ShowSettings(IWin32Window owner, EbicsContact contact)
        {
            _name.Text = contact.ContactName;
            _hostId.Text = contact.HostID;
            _partnerId.Text = contact.PartnerID;
            _userId.Text = contact.UserID;
            _url.Text = contact.Url;
            var result = ShowDialog(owner);
            if (result == DialogResult.OK)
            {
                contact.ContactName = _name.Text;
                contact.HostID = _hostId.Text;
                contact.PartnerID = _partnerId.Text;
                contact.UserID = _userId.Text;
                contact.Url = _url.Text;
            }

            return result;
        }
    }
}
