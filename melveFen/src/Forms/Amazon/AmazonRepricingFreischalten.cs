using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Amazon;
using melveFen.Classes.plattformen.calls;
using melveFen.Classes.plattformen.calls.amazon;
using melveFen.Forms.Amazon.Resources;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Amazon
{
    /// <summary>
    /// Unlocks the Amazon repricer (AmaRep) for one Amazon account: the dialog opens when the account exists and its
    /// unlock button asks the Amazon service to activate the repricer for it.
    /// </summary>
    public partial class AmazonRepricingFreischalten : Form
    {
        private readonly miroDex _user;

        public AmazonRepricingFreischalten(int kUser)
        {
            InitializeComponent();
            InitializeLocalizations();

            var users = new miroDexList();
            users.fillListFromDB("SELECT * FROM pf_user WHERE kUser = @kUser", true, new pelriTix("@kUser", kUser));
            _user = users.FirstOrDefault();
            // The caller only constructs the dialog, so it shows itself; without the account there is nothing to unlock.
            if (_user == null)
            {
                cylatroMessageBox.Show(AmazonResources.AmazonRepricingFreischalten_MessageBox_KeinUserVorhanden, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);
                return;
            }
            ShowDialog();
        }

        private void InitializeLocalizations()
        {
            Text = AmazonResources.AmazonRepricingFreischalten_Form_Text;
            groupBoxBeschreibung.Text = AmazonResources.AmazonRepricingFreischalten_GroupBox_Beschreibung;
            labelInformationen.Text = AmazonResources.AmazonRepricingFreischalten_Label_Informationen_Repricer;
            labelWiki.Text = AmazonResources.AmazonRepricingFreischalten_Label_Wiki;
            buttonFreischalten.Text = AmazonResources.AmazonRepricingFreischalten_Button_Freischalten;
            buttonAbbrechen.Text = AmazonResources.AmazonRepricingFreischalten_Button_Abbrechen;
        }

        private void buttonFreischalten_Click(object sender, EventArgs e)
        {
            var call = new CallAmazonAktiviereAmarep
            {
                oUser = _user,
                URL = AmazonCalls.AmazonCallAktiviereApa,
                // The call reads the service's answer as XML.
                ResponseMode = ResponseModeEnum.CURLRESPONSE_XML
            };
            call.setAuth(_user);
            // The call shows its own messages: the service not reached, refused, or the repricer activated.
            call.Execute();
            DialogResult = DialogResult.OK;
        }
    }
}
