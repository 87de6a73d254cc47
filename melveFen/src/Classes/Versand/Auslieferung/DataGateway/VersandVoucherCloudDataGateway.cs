using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.DataGateway.Gateways;
using CYLATRO.Database;
using melveFen.Classes.Versand.Auslieferung.DataGateway.Dbo;

namespace melveFen.Classes.Versand.Auslieferung.DataGateway;

/// <summary>
/// Was <see cref="VersandVoucherCloudService" /> beim Aktivieren der Gutscheine liest: die Plattform der Aufträge und je Lager den
/// Platz, auf den Gutscheine eingebucht werden.
/// </summary>
internal class VersandVoucherCloudDataGateway : DataGatewayBase
{
    public VersandVoucherCloudDataGateway()
        : base(() => DbConnectionManager.Current.GetDatabaseConnection())
    {
    }

    /// <summary>
    /// Die Plattform der Aufträge (Verkauf.tAuftrag.kPlattform). Keine Datei nennt eine Spalte der Plattformart: sie ist die Nummer der
    /// Plattform, wie <c>cylatroPlattform.PlattformTyp</c> die Plattformen nummeriert.
    /// </summary>
    public IList<PlattformDatenDbo> GetPlattformDaten(IList<VerkaufAuftragKey> auftragKeys) =>
        Query<PlattformDatenDbo>("SELECT kAuftrag, ISNULL(kPlattform, 0) AS kPlattform, ISNULL(kPlattform, 0) AS nPlattformTyp FROM Verkauf.tAuftrag WHERE kAuftrag IN @kAuftrag",
            new { kAuftrag = Ids(auftragKeys) });

    /// <summary>Je Lager sein erster Platz, der nicht gesperrt ist (tWarenLagerPlatz); ein Lager ohne einen fehlt.</summary>
    public IList<WarenlagerPlatzDbo> GetWarenlagerPlatzDbos(IList<WarenlagerKey> warenlagerKeys) =>
        Query<WarenlagerPlatzDbo>("SELECT kWarenLager AS WarenlagerKey, MIN(kWarenLagerPlatz) AS WarenLagerPlatzKey FROM dbo.tWarenLagerPlatz " +
            "WHERE kWarenLager IN @kWarenLager AND ISNULL(nGesperrt, 0) = 0 GROUP BY kWarenLager", new { kWarenLager = Ids(warenlagerKeys) });
}
