namespace cyteVo
{
    /// <summary>
    /// Die Ereignisse, die ein gespeichertes Objekt den Empfängern meldet: angelegt (1) und geändert (2), wie
    /// <see cref="cyteVo.DispatchFunctions"/> sie zählt.
    /// </summary>
    public enum DispatchType
    {
        Insert = 1,
        Edit = 2
    }
}
