namespace prireTec.classes.Models.Steuerverwaltung
{
    /// <summary>
    /// A country of the tax management (tLand): the country of a firm, the departure country of a tax zone.
    /// </summary>
    public class SteuerverwaltungLand
    {
        public SteuerverwaltungLand(string iso, string name)
        {
            Iso = iso;
            Name = name;
        }

        public string Iso { get; }

        public string Name { get; }
    }
}
