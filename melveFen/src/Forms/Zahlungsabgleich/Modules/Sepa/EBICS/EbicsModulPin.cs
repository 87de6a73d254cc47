using System.Windows.Forms;
using Galvira.EBICS.Admin;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS
{
    /// <summary>
    /// The PIN changes that the account dialog's security tab offers (held by no file of the module; as the FinTS module
    /// hands them to its bank administration).
    /// </summary>
    internal sealed partial class EbicsModul
    {
        public void ChangeOnlinePin(IWin32Window parentForm)
        {
            EbicsAdmin.ChangeOnlinePin(parentForm, Settings.Contact);
        }

        public void ChangeMediaPin(IWin32Window parentForm)
        {
            EbicsAdmin.ChangeMediaPin(parentForm, Settings.Contact);
        }
    }
}
