namespace prireTec.classes.solsaTec
{
    public partial class cylatroStatistikControlItem
    {
        /// <summary>Der Ausdruck der Abfrage für diesen Eintrag (für die X-Achse mit "AS X").</summary>
        public string cSQLSelect { get; set; } = "";

        /// <summary>Wie viele Zeilen die Auswertung höchstens zeigt (TOP n); leer für alle.</summary>
        public string cTOP { get; set; } = "";
    }
}
