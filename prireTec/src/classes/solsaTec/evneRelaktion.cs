namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWorkflowAktion: eine Aktion eines Workflows (cAktion: die Aktion als XML), nach nPos.
    /// </summary>
    public class evneRelaktion : cylatroObject
    {
        public evneRelaktion()
            : base("tWorkflowAktion", "kWorkflowAktion")
        {
        }

        public int kWorkflowAktion
        {
            get { return getInt("kWorkflowAktion"); }
            set { set("kWorkflowAktion", value); }
        }

        public int kWorkflow
        {
            get { return getInt("kWorkflow"); }
            set { set("kWorkflow", value); }
        }

        public int nPos
        {
            get { return getInt("nPos"); }
            set { set("nPos", value); }
        }

        public string cAktion
        {
            get { return get("cAktion", true); }
            set { set("cAktion", value); }
        }

        private evneRel _oWorkflow;

        /// <summary>Der Workflow der Aktion (kWorkflow), beim ersten Lesen aus der Datenbank gelesen.</summary>
        public evneRel Workflow
        {
            get
            {
                if (_oWorkflow == null || _oWorkflow.kWorkflow != kWorkflow)
                {
                    var oWorkflow = new evneRel();
                    oWorkflow.fillFromDB(kWorkflow);
                    _oWorkflow = oWorkflow;
                }

                return _oWorkflow;
            }
        }
    }
}
