using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Editors.Contracts.Repository;
using prireTec;

namespace CYLATRO.Wawi.Editors.Data
{
    /// <summary>Liest die Daten einer Firma aus tFirma (in no file; see <see cref="IFirmaDataGateway"/>).</summary>
    public class FirmaDataGateway : IFirmaDataGateway
    {
        public string GetUstId(FirmaKey firma)
        {
            return DB.getScalar("SELECT cUSTID FROM tFirma WHERE kFirma = @kFirma", new pelriTix("@kFirma", firma.kFirma)) ?? "";
        }
    }
}
