namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Dtos.Order
{
    /// <summary>A message of a notice (SCX.tNotificationDetail).</summary>
    public class ScxNotificationDetailDto
    {
        public string Message { get; set; }
    }
}
