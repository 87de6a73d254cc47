/*
 * Sends a test message through the SMTP settings it is given, so they can be checked by hand. The
 * constructor keeps the settings in fields and lists server, port, TLS flag and sender in the info
 * label. The send button builds a mailer from those fields and sends the recipient, subject and
 * body the user typed. It then reports either success or the caught exception. Escape also closes
 * the form.
 */
using melveFen.Classes.Mail;
using privaNix;
using lormeDor;
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Mail
{
    public partial class TestMail : Form
    {
        string _cBenutzername, _cPasswort, _cFrom, _cServer, _cBCC;
        int _PortNr;
        bool _bTLS;

        public TestMail(string cBenutzername, string cPasswort, string cFrom, string cServer, int PortNr, string cBCC, bool bTLS)
        {
            InitializeComponent();
            _cBenutzername = cBenutzername;
            _cPasswort = cPasswort;
            _cFrom = cFrom;
            _cServer = cServer;
            _PortNr = PortNr;
            _cBCC = cBCC;
            _bTLS = bTLS;
            Infos.Text = "SMTP-Server: " + cServer + "\r\n";
            Infos.Text += "PortNr: " + PortNr.ToString() + "\r\n";
            // The line is labelled SSL but shows the bTLS flag.
            Infos.Text += "SSL: " + bTLS.ToString() + "\r\n";
            Infos.Text += "Absender: " + cFrom + "\r\n";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CompatMailer oMailCompat =
                new CompatMailer(_cFrom, "", _bTLS, _cServer, _PortNr, _cBenutzername, _cPasswort);
            try
            {
                // The stored BCC address goes with every test message. The success box appears
                // only if sending returns without throwing.
                oMailCompat.SendHtmlMailCompat(textAn.Text, _cBCC, textBetreff.Text, textBody.Text);
                cylatroMessageBox.Show("Nachricht wurde erfolgreich an " + textAn.Text + " versendet!");
            }
            catch (Exception ex)
            {
                cylatroErrorHandler.Show(ex);
            }
        }

        private void TestMail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
                this.Close();
        }
    }
}
