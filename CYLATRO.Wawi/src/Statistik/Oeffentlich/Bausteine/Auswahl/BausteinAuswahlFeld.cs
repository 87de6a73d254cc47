namespace CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl
{
    /// <summary>
    /// A field an evaluation can be grouped or fanned out by, as the settings' boxes offer it.
    /// </summary>
    public sealed class BausteinAuswahlFeld
    {
        public BausteinAuswahlFeld(Gruppierungsspalte gruppierungsspalte, string name)
        {
            Gruppierungsspalte = gruppierungsspalte;
            Name = name;
        }

        public Gruppierungsspalte Gruppierungsspalte { get; }

        public string Name { get; }
    }
}
