namespace CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl
{
    /// <summary>
    /// An optional setting that is on or off (a check box).
    /// </summary>
    public sealed class BausteinOptionaleEinstellungBoolean : BausteinOptionaleEinstellung
    {
        public BausteinOptionaleEinstellungBoolean(string name, bool aktiv) : base(name)
        {
            Aktiv = aktiv;
        }

        public bool Aktiv { get; set; }
    }
}
