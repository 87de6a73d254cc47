/*
 * Plain data holder for one log entry: its message, date text, view, a time value, log level, user
 * key and session id.
 */
using prireTec;
using lanvaFen;
using prireTec.classes.solsaTec;

namespace drariLin.Core.Net
{
    public class debugModel
    {
        public string cMessage { get; set; }
        public string cDate { get; set; }

        public string cView { get; set; } 
        public int nTime { get; set; }
        public logLevel eLogLevel { get; set; }

        public int kBenutzer { get; set; }

        public string cSessionId { get; set; }
    }
}
