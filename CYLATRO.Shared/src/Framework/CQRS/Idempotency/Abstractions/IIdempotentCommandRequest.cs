namespace CYLATRO.Framework.CQRS.Idempotency.Abstractions
{
    /// <summary>
    /// A command request that may carry a client-supplied idempotency key.
    /// </summary>
    public interface IIdempotentCommandRequest
    {
        string IdempotencyKey { get; set; }
    }
}
