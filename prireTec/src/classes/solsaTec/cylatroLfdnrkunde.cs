namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tlfdnrkunde, dem alten Zähler der Kundennummern.
    /// </summary>
    public partial class cylatroLfdnrkunde : cylatroObject
    {
        public cylatroLfdnrkunde()
            : base("tlfdnrkunde", "kLfdnrkunde")
        {
        }
    }
}
