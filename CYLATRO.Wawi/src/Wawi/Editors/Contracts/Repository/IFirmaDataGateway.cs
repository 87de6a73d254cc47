using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Editors.Contracts.Repository
{
    /// <summary>
    /// Die Daten einer Firma (in no file; written from its caller, the order that a return creates, which carries the
    /// company's VAT ID as the order import's orders do).
    /// </summary>
    public interface IFirmaDataGateway
    {
        /// <summary>Die Umsatzsteuer-ID der Firma (tFirma.cUSTID); leer, wenn es sie nicht gibt.</summary>
        string GetUstId(FirmaKey firma);
    }
}
