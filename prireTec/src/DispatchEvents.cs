namespace prireTec
{
    /// <summary>
    /// The number of an event that a sales document's action reports to the receivers (<see cref="cyteVo.cyteVo.NotifyReceiver(object, int, cyteVo.NotifyArguments)" />)
    /// before it runs. No file gives the number; it follows the numbers of <see cref="cyteVo.EventType" />.
    /// </summary>
    public enum DispatchEvents
    {
        DeleteRechnungBegin = 12
    }
}
