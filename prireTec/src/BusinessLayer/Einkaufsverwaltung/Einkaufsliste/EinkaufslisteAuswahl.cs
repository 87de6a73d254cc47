namespace prireTec.BusinessLayer.Einkaufsverwaltung.Einkaufsliste
{
    /// <summary>
    /// A supplier or warehouse to choose in the purchase list's filter.
    /// </summary>
    public class EinkaufslisteAuswahl
    {
        public EinkaufslisteAuswahl(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
