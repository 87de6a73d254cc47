namespace cyteVo
{
    /// <summary>Die Art eines Objekts, über dessen Änderung die Empfänger der Ereignisse benachrichtigt werden.</summary>
    public enum cyteVoObjktyp
    {
        ZahlungsabgleichUmsatz
    }
}
