namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Eintrag einer Auswahl der Statistik (z.B. ein Zeitraum).
    /// </summary>
    public partial class cylatroStatistikControlItem
    {
        public cylatroStatistikControlItem(string cName)
        {
            this.cName = cName;
        }

        public string cName { get; }

        public override string ToString()
        {
            return cName;
        }
    }
}
