// Stand-in for the banking SDK's FinTS contact form (not served by NuGet): a tab control whose first page shows and
// edits the contact's access data (name, bank code, user id); callers add pages of their own.
using System.Windows.Forms;

namespace Galvira.FinTS.Forms
{
    public class FinContactForm : Form
    {
        private readonly TabControl m_aTabControl = new TabControl { Dock = DockStyle.Fill };
        private readonly TextBox _name = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox _bankCode = new TextBox { Dock = DockStyle.Top };
        private readonly TextBox _userId = new TextBox { Dock = DockStyle.Top };
        private readonly TabPage _accounts = new TabPage("Konten");
        private readonly ListBox _accountList = new ListBox { Dock = DockStyle.Fill };

        public FinContactForm(string title)
        {
            Text = title;
            Font = FinUI.FormFont;
            StartPosition = FormStartPosition.CenterParent;
            var access = new TabPage("Zugang");
            access.Controls.Add(_userId);
            access.Controls.Add(new Label { Text = "Benutzerkennung", Dock = DockStyle.Top });
            access.Controls.Add(_bankCode);
            access.Controls.Add(new Label { Text = "Bankleitzahl", Dock = DockStyle.Top });
            access.Controls.Add(_name);
            access.Controls.Add(new Label { Text = "Bezeichnung", Dock = DockStyle.Top });
            m_aTabControl.TabPages.Add(access);
            _accounts.Controls.Add(_accountList);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(m_aTabControl);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Whether the page of the contact's accounts is left out.</summary>
        public bool HideAccounts { get; set; }

        /// <summary>Shows the contact; with OK its edited access data are written back.</summary>
        public DialogResult ShowDialog(FinContact contact)
        {
            _name.Text = contact.ContactName;
            _bankCode.Text = contact.BankCode;
            _userId.Text = contact.UserID;
            if (!HideAccounts)
            {
                _accountList.Items.Clear();
                foreach (FinAcctInfo account in contact.UPD)
                {
                    _accountList.Items.Add($"{account.AcctNo} {account.IBAN} {account.AcctName}");
                }

                m_aTabControl.TabPages.Insert(1, _accounts);
            }

            var result = ShowDialog();
            if (result == DialogResult.OK)
            {
                contact.ContactName = _name.Text;
                contact.BankCode = _bankCode.Text;
                contact.UserID = _userId.Text;
            }

            return result;
        }
    }
}
