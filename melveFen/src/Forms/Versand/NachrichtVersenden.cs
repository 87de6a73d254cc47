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
        /// Der Dialog, wie der Versanddatenimport und die Auftragsliste ihn für ihre Mails erstellen (<paramref name="bAutomatisch"/>:
        /// ohne Rückfrage senden; die Bedeutung des zweiten Werts nennt keine Datei).
        /// </summary>
        public NachrichtVersenden(bool bAutomatisch, bool bOptionen)
            : this()
        {
            // Stand-in: the dialog is in no file; the records handed to it are kept, no mail is sent.
        }

        /// <summary>Der Fehler beim Senden; null, wenn das Senden gelang.</summary>
        // Stand-in: nothing is sent, so nothing fails.
        public System.Exception Error { get; private set; }

        /// <summary>
        /// Hands over the records (customer, supplier, order, …) the message is about.
        /// </summary>
        public void PushDataList(List<cylatroObject> lData)
        {
            _lData.AddRange(lData);
        }
    }
}
