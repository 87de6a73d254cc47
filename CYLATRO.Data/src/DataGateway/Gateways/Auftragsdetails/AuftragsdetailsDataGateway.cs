using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.Auftragsdetails;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Auftragsdetails;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Auftragsdetails
{
    /// <summary>
    /// An order's details (Verkauf.tAuftrag, its addresses in Verkauf.tAuftragAdresse, its attributes in
    /// Verkauf.tAuftragAttribut) and the lists that its choices offer: the delivery priorities of the shipping methods
    /// (tVersandArt.nPrioritaet), tax settings, order categories, order states and delivery settings.
    /// </summary>
    public class AuftragsdetailsDataGateway : DataGatewayBase, IAuftragsdetailsDataGateway
    {
        public AuftragsdetailsDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        public IEnumerable<LieferprioritaetDto> GetAvailableLieferprioritaeten() =>
            Query<LieferprioritaetDto>("SELECT DISTINCT nPrioritaet AS nLieferPrioritaet FROM dbo.tVersandArt ORDER BY nPrioritaet DESC");

        public IEnumerable<SteuereinstellungDto> GetAvailableSteuereinstellungen() =>
            Query<SteuereinstellungDto>("SELECT nSteuereinstellung, cName FROM Verkauf.tSteuereinstellung ORDER BY nSteuereinstellung");

        public IEnumerable<AuftragskategorieDto> GetAvailableAuftragskategorien() =>
            Query<AuftragskategorieDto>("SELECT kAuftragskategorie, cName FROM Verkauf.tAuftragskategorie ORDER BY cName");

        public IEnumerable<AuftragsstatusDto> GetAvailableAuftragsstatus() =>
            Query<AuftragsstatusDto>("SELECT kAuftragsstatus, cName FROM Verkauf.tAuftragsstatus ORDER BY kAuftragsstatus");

        public IEnumerable<AusliefereinstellungDto> GetAvailableAusliefereinstellungen() =>
            Query<AusliefereinstellungDto>("SELECT nAusliefereinstellung, cName FROM Verkauf.tAusliefereinstellung ORDER BY nAusliefereinstellung");

        /// <summary>The order's row; null where there is none.</summary>
        public AuftragDto GetAuftragsdaten(AuftragKey auftragKey) =>
            Query<AuftragDto>(@"SELECT kAuftrag, cAuftragsNr, cExterneAuftragsnummer, kKunde, cWaehrung, dErstellt, nLieferPrioritaet, nSteuereinstellung
FROM Verkauf.tAuftrag WHERE kAuftrag = @kAuftrag", new { auftragKey.kAuftrag }).FirstOrDefault();

        /// <summary>The billing address (nTyp 1) and the delivery address (nTyp 0) of the order in one row; null where there is no order.</summary>
        public AdressenDto GetAuftragsadressen(AuftragKey auftragKey) =>
            Query<AdressenDto>(@"SELECT r.cFirma AS RechnungsadresseFirma, r.cVorname AS RechnungsadresseVorname, r.cName AS RechnungsadresseNachname,
    r.cStrasse AS RechnungsadresseStrasse, r.cPLZ AS RechnungsadressePlz, r.cOrt AS RechnungsadresseOrt, r.cLand AS RechnungsadresseLand,
    l.cFirma AS LieferadresseFirma, l.cVorname AS LieferadresseVorname, l.cName AS LieferadresseNachname,
    l.cStrasse AS LieferadresseStrasse, l.cPLZ AS LieferadressePlz, l.cOrt AS LieferadresseOrt, l.cLand AS LieferadresseLand
FROM Verkauf.tAuftrag
LEFT JOIN Verkauf.tAuftragAdresse AS r ON r.kAuftrag = tAuftrag.kAuftrag AND r.nTyp = 1
LEFT JOIN Verkauf.tAuftragAdresse AS l ON l.kAuftrag = tAuftrag.kAuftrag AND l.nTyp = 0
WHERE tAuftrag.kAuftrag = @kAuftrag", new { auftragKey.kAuftrag }).FirstOrDefault();

        /// <summary>The order's attributes with their values (the values without language, kSprache 0).</summary>
        public IEnumerable<ErweiterteAuftragdatenDto> GetErweiterteAuftragsdaten(AuftragKey auftragKey) =>
            Query<ErweiterteAuftragdatenDto>(@"SELECT tAuftragAttribut.kAttribut, tAttributSprache.cName, tAuftragAttributSprache.cWertVarchar,
    tAuftragAttributSprache.nWertInt, tAuftragAttributSprache.fWertDecimal, tAuftragAttributSprache.dWertDateTime
FROM Verkauf.tAuftragAttribut
JOIN Verkauf.tAuftragAttributSprache ON tAuftragAttributSprache.kAuftragAttribut = tAuftragAttribut.kAuftragAttribut AND tAuftragAttributSprache.kSprache = 0
LEFT JOIN dbo.tAttributSprache ON tAttributSprache.kAttribut = tAuftragAttribut.kAttribut AND tAttributSprache.kSprache = 0
WHERE tAuftragAttribut.kAuftrag = @kAuftrag", new { auftragKey.kAuftrag });
    }
}
