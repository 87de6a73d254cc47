namespace prireTec.classes.solsaTec
{
    public partial class cylatroQueue
    {
        /// <summary>Der erste Zusatzwert des Eintrags (tQueue.kOption1; bei einem Auftrag sein Schlüssel).</summary>
        public int kOption1
        {
            get { return getInt("kOption1"); }
            set { set("kOption1", value); }
        }
    }
}
