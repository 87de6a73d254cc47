namespace CYLATRO.Statistik.Logik.Migration
{
    /// <summary>What an old statistics template (its JSON form) hands on to the migration.</summary>
    public class MigrationsVorlageBasisInformationen
    {
        public int AuswertungstypId { get; set; }

        public string Name { get; set; }

        public string NameGruppierung { get; set; }

        public string NameAuffaecherung { get; set; }

        public string Zeitraum { get; set; }

        public string Beschreibung { get; set; }

        public int BenutzerId { get; set; }
    }
}
