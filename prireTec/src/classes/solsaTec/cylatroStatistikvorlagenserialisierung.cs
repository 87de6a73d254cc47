namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// A stored template of the new statistics as dbo.tStatistikvorlagenserialisierung keeps it (README: the statistics
    /// engine): also one whose formula the engine's catalogue does not hold, which the template manager shows as broken.
    /// </summary>
    public class cylatroStatistikvorlagenserialisierung
    {
        public int kStatistikvorlagenserialisierung { get; set; }

        public int kStatistikAuswertungstyp { get; set; }

        public int kStatistikBenutzerordner { get; set; }

        public string cName { get; set; } = string.Empty;

        public string cBeschreibung { get; set; } = string.Empty;

        public string cSpaltennameX { get; set; } = string.Empty;

        public string cSpaltennameSeries { get; set; } = string.Empty;

        public string cZeitraum { get; set; } = string.Empty;

        public string cFilter { get; set; } = string.Empty;
    }
}
