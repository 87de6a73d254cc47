// Stand-in: the dialog that sends a message to customers or suppliers; the first commit does not hold this screen.
using System.Collections.Generic;
using System.Windows.Forms;
using prireTec;

namespace melveFen.Forms.Versand
{
    public class NachrichtVersenden : Form
    {
        private readonly List<cylatroObject> _lData = new List<cylatroObject>();

        public NachrichtVersenden()
        {
            Text = nameof(NachrichtVersenden);
        }

        /// <summary>
        /// Hands over the records (customer, supplier, order, …) the message is about.
        /// </summary>
        public void PushDataList(List<cylatroObject> lData)
        {
            _lData.AddRange(lData);
        }
    }
}
