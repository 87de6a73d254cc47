namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Wie eine Statistikvorlage ausgewertet wird.
    /// </summary>
    public enum StatistikExecutingMode
    {
        DEFAULT,
        direct,
        background,
        TabelleZuDiagrammKonvertieren
    }
}
