namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Models
{
    /// <summary>
    /// A further value that a channel sends with an SCX order or one of its lines, kept with the order (in no file; the
    /// order creation hands these on to <c>IScxAdditionalDataService</c>). Its two members are chosen: no file names them.
    /// </summary>
    public interface IScxOrderAdditionalData
    {
        string Key { get; }

        string Value { get; }
    }
}
