// Stand-in: the return status settings dialog; the first commit does not hold this screen.
using System;
using System.Windows.Forms;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace melveFen.Forms.Retouren
{
    public class RetoureStatus : Form
    {
        public RetoureStatus()
        {
            Text = nameof(RetoureStatus);
        }

        public brireRix<cylatroRtmstatus> DataSource { get; set; }

        public event Action<cylatroRtmstatus> NeuerStatus;
        public event Action<cylatroRtmstatus> PositionHoch;
        public event Action<cylatroRtmstatus> PositionRunter;
        public event Action<cylatroRtmstatus> StatusLoeschen;
        public event Action<cylatroRtmstatus> WorkflowLaden;
    }
}
