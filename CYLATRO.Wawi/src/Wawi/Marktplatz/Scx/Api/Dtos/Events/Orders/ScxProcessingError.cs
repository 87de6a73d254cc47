namespace CYLATRO.Wawi.Marktplatz.Scx.Api.Dtos.Events.Orders
{
    /// <summary>An error of a channel's answer (the name is chosen): its code and message.</summary>
    public class ScxProcessingError
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }
}
