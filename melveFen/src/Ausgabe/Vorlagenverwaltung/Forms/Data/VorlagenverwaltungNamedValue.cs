namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    /// <summary>
    /// A value of a template's filter (a company, a language, …) by its id, shown by its name; values of the same id are
    /// equal.
    /// </summary>
    internal abstract class VorlagenverwaltungNamedValue
    {
        protected VorlagenverwaltungNamedValue(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        public override bool Equals(object obj) => obj != null && obj.GetType() == GetType() && ((VorlagenverwaltungNamedValue)obj).Id == Id;

        public override int GetHashCode() => Id;

        public override string ToString() => Name;
    }
}
