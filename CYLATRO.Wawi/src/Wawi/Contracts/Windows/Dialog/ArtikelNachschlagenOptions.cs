namespace CYLATRO.Wawi.Contracts.Windows.Dialog
{
    /// <summary>
    /// How the article lookup starts: the text it searches for first.
    /// </summary>
    public class ArtikelNachschlagenOptions
    {
        public ArtikelNachschlagenOptions(string suchbegriff)
        {
            Suchbegriff = suchbegriff;
        }

        public string Suchbegriff { get; }
    }
}
