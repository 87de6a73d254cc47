namespace CYLATRO.Shipping.CYLATROShippingWebAPI
{
    /// <summary>
    /// How serious a message of a shipping response is.
    /// </summary>
    public enum MessageType
    {
        Info,
        Success,
        Warning,
        Error,
        ValidationError,
        CriticalError
    }
}
