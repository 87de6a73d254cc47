namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEAN: eine EAN aus dem Vorrat, vergeben oder frei.
    /// </summary>
    public partial class cylatroEan : cylatroObject
    {
        public cylatroEan()
            : base("tEAN", "kEAN")
        {
        }
    }
}
