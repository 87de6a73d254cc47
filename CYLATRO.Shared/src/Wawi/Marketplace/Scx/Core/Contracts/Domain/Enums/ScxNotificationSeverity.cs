namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums
{
    /// <summary>
    /// How serious a further channel's event is (the marketplace window's events list). <see cref="Any"/> is the list
    /// filter's "all". The numbers are chosen, as no file gives them.
    /// </summary>
    public enum ScxNotificationSeverity
    {
        Any = 0,
        Info = 1,
        Warning = 2,
        Error = 3
    }
}
