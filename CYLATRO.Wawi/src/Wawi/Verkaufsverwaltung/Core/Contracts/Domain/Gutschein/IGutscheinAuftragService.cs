using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Gutschein
{
    /// <summary>
    /// Pays a credit note out as a voucher: the order that sells the voucher of the credit note's value.
    /// </summary>
    public interface IGutscheinAuftragService
    {
        IGutscheinAuftragResult CreateAuftrag(GutschriftKey gutschriftKey);
    }
}
