namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Gutschein
{
    /// <summary>
    /// What paying a credit note out as a voucher gave.
    /// </summary>
    public interface IGutscheinAuftragResult
    {
        bool HasError { get; }

        string GetResultTitel();

        string GetResultMessage();
    }
}
