using prireTec.Collections;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Retourenstatus aus tRTMStatus (Schlüssel kRTMStatus): Name, Position, optionaler Workflow (xWorkflow, XAML) und
    /// übergeordneter Status (kRTMStatusParent; -1 oder kleiner: oberste Ebene).
    /// </summary>
    public class cylatroRtmstatus : cylatroObject
    {
        private brireRix<cylatroRtmstatus> _lChildren;

        public cylatroRtmstatus()
            : base("tRTMStatus", "kRTMStatus")
        {
        }

        public int kRTMStatus
        {
            get { return getInt("kRTMStatus"); }
            set { set("kRTMStatus", value); }
        }

        public int kRTMStatusParent
        {
            get { return getInt("kRTMStatusParent"); }
            set { set("kRTMStatusParent", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int nPos
        {
            get { return getInt("nPos"); }
            set { set("nPos", value); }
        }

        public string xWorkflow
        {
            get { return get("xWorkflow", true); }
            set { set("xWorkflow", value); }
        }

        /// <summary>
        /// Die Unterstatus (kRTMStatusParent = dieser Schlüssel) nach nPos, beim ersten Zugriff geladen; ein noch nicht
        /// gespeicherter Status hat keine.
        /// </summary>
        public brireRix<cylatroRtmstatus> Children
        {
            get
            {
                if (_lChildren == null)
                {
                    var lStatus = new cylatroObjectList<cylatroRtmstatus>();
                    if (kRTMStatus > 0)
                    {
                        lStatus.fillListFromDB("SELECT * FROM tRTMStatus WHERE kRTMStatusParent = @kRTMStatus ORDER BY nPos", false,
                            new pelriTix("kRTMStatus", kRTMStatus));
                    }
                    _lChildren = new brireRix<cylatroRtmstatus>(lStatus.lObject);
                }
                return _lChildren;
            }
        }
    }
}
