namespace cyteVo.Notifications
{
    /// <summary>
    /// Die Art einer Meldung an die Empfänger (<see cref="cyteVo.NotifyReceiver(object, int, NotifyArguments)"/>): der Zustand
    /// eines Objekts hat sich geändert, etwa ein Umsatz, dem Zahlungen zugewiesen wurden. Die Nummer nennt keine Datei.
    /// </summary>
    public enum DispatcherMessageType
    {
        StateChanged = 0
    }
}
