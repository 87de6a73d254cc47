namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    /// <summary>
    /// A value of the template filters by its id; id 0 is the "all" entry.
    /// </summary>
    internal sealed class VorlagenverwaltungWarenlager : VorlagenverwaltungNamedValue
    {
        public static VorlagenverwaltungWarenlager Alle { get; } = new VorlagenverwaltungWarenlager(0, melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungWarenlager_Alle_Alle_Warenläger);

        public VorlagenverwaltungWarenlager(int id, string name)
            : base(id, name)
        {
        }
    }
}
