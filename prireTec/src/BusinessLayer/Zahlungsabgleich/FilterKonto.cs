namespace prireTec.BusinessLayer.Zahlungsabgleich
{
    /// <summary>
    /// An account to choose in a payment matching list's filter (or an Amazon account in the marketplace log viewer's): <see cref="None"/> (id 0) restricts to no account.
    /// </summary>
    public class FilterKonto
    {
        public FilterKonto(string name, int id)
        {
            Name = name;
            Id = id;
        }

        /// <summary>No restriction by account.</summary>
        public static FilterKonto None { get; } = new FilterKonto("Alle Konten", 0);

        public string Name { get; }

        public int Id { get; }

        public override bool Equals(object obj) => obj is FilterKonto other && other.Id == Id;

        public override int GetHashCode() => Id;

        public override string ToString() => Name;
    }
}
