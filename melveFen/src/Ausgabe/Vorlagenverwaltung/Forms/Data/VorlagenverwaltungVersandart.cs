namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    /// <summary>
    /// A value of the template filters by its id; id 0 is the "all" entry.
    /// </summary>
    internal sealed class VorlagenverwaltungVersandart : VorlagenverwaltungNamedValue
    {
        public static VorlagenverwaltungVersandart Alle { get; } = new VorlagenverwaltungVersandart(0, melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungVersandart_Alle_Alle_Versandarten);

        public VorlagenverwaltungVersandart(int id, string name)
            : base(id, name)
        {
        }
    }
}
