using System.Windows.Input;

namespace WMS.Core
{
    /// <summary>
    /// A key of the workstation that opens a dialog of the navigation (by the node's name).
    /// </summary>
    public class ShortKey
    {
        public ShortKey(Key oKey, string cDialog)
        {
            this.oKey = oKey;
            this.cDialog = cDialog;
        }

        public Key oKey { get; set; }

        public string cDialog { get; set; }
    }
}
