namespace CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl
{
    /// <summary>
    /// A setting that a formula offers beside grouping, period and filters; the settings' tab shows each.
    /// </summary>
    public abstract class BausteinOptionaleEinstellung
    {
        protected BausteinOptionaleEinstellung(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
