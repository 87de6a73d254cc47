namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    /// <summary>
    /// A dunning level in the template filters, by its name; the empty name is the "all levels" entry.
    /// </summary>
    internal sealed class VorlagenverwaltungMahnstufe
    {
        public static VorlagenverwaltungMahnstufe Alle { get; } = new VorlagenverwaltungMahnstufe(string.Empty, melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungMahnstufe_Alle_Alle_Mahnstufen);

        public VorlagenverwaltungMahnstufe(string id)
            : this(id, id)
        {
        }

        private VorlagenverwaltungMahnstufe(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        public override bool Equals(object obj) => obj is VorlagenverwaltungMahnstufe other && string.Equals(other.Id, Id);

        public override int GetHashCode() => Id?.GetHashCode() ?? 0;

        public override string ToString() => Name;
    }
}
