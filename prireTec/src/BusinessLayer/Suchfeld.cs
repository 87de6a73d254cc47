namespace prireTec.BusinessLayer
{
    /// <summary>
    /// A field that a list's search box searches, which the user can switch on or off: its name and the column of the
    /// list's query that it compares.
    /// </summary>
    public class Suchfeld
    {
        public Suchfeld(string name, string spalte)
        {
            Name = name;
            Spalte = spalte;
        }

        public string Name { get; }

        /// <summary>The column of the list's query.</summary>
        public string Spalte { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
