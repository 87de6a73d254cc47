namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Dtos.Order
{
    /// <summary>A message of a notice (SCX.tNotificationDetail), with the channel's code where it gave one.</summary>
    public class ScxNotificationDetailDto
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }
}
