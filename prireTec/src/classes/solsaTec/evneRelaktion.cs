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
    }
}
