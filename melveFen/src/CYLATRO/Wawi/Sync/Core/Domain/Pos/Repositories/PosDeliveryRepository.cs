using System;
using System.Collections.Generic;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Entities;
using melveFen.Classes.Versand.Auslieferung.Auftrag;

namespace CYLATRO.Wawi.Sync.Core.Domain.Pos.Repositories;

/// <summary>
/// What the POS delivery step reads and writes around the delivery of a POS order, on the step's connection: the order's
/// open pick list positions (tPicklistePos, with the stock and serial numbers they reserve), the positions that may not be
/// delivered, and the shipping date of its delivery notes (tVersand).
/// </summary>
internal class PosDeliveryRepository
{
    private readonly IDatabaseConnection _connection;

    public PosDeliveryRepository(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    /// <summary>
    /// Deletes the order's pick list positions that are not delivered yet (status below 40), so that the delivery
    /// reserves the order anew: the stock and the serial numbers they reserve are free again.
    /// </summary>
    public void DeletePicklistePos(int kBestellung)
    {
        _connection.ExecuteNonQuery(
            "UPDATE Eingang SET fAnzahlReserviertPickpos = Eingang.fAnzahlReserviertPickpos - Pos.fAnzahl FROM dbo.tWarenLagerEingang Eingang " +
            "JOIN dbo.tPicklistePos Pos ON Pos.kWarenlagereingang = Eingang.kWarenLagerEingang WHERE Pos.kBestellung = @kBestellung AND Pos.nStatus < 40; " +
            "UPDATE dbo.tLagerArtikel SET kPicklistePos = 0 WHERE kPicklistePos IN (SELECT kPicklistePos FROM dbo.tPicklistePos WHERE kBestellung = @kBestellung AND nStatus < 40); " +
            "DELETE FROM dbo.tPicklistePos WHERE kBestellung = @kBestellung AND nStatus < 40",
            new { kBestellung });
    }

    /// <summary>
    /// The positions of the order that are not delivered: all of them where the order has the order list's lock
    /// (tBestellungWMSFreigabe) or its customer is locked (tKunde.nGesperrt); the variation parents (tArtikel.nIstVater), which
    /// hold no stock of their own. None: the order is delivered.
    /// </summary>
    public IList<PosDeliveryInfo> GetUnavailableDeliveryInfo(int kBestellung)
    {
        return _connection.Query<PosDeliveryInfo>(
            "SELECT Pos.kAuftragPosition AS kBestellPos, " +
            "CASE WHEN Freigabe.kBestellung IS NOT NULL THEN @AuftragGesperrt WHEN ISNULL(tKunde.nGesperrt, 0) <> 0 THEN @KundeGesperrt ELSE @VarkombiVater END AS nSperrung, " +
            "@KeineWarnung AS nWarnung " +
            "FROM Verkauf.tAuftragPosition Pos JOIN Verkauf.tAuftrag ON tAuftrag.kAuftrag = Pos.kAuftrag " +
            "LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = Pos.kArtikel LEFT JOIN dbo.tKunde ON tKunde.kKunde = tAuftrag.kKunde " +
            "LEFT JOIN dbo.tBestellungWMSFreigabe Freigabe ON Freigabe.kBestellung = Pos.kAuftrag AND Freigabe.nAktiv = 1 AND Freigabe.nSperre = 1 " +
            "WHERE Pos.kAuftrag = @kBestellung AND (Freigabe.kBestellung IS NOT NULL OR ISNULL(tKunde.nGesperrt, 0) <> 0 OR tArtikel.nIstVater = 1) " +
            "ORDER BY Pos.kAuftragPosition",
            new
            {
                kBestellung,
                AuftragGesperrt = (int)AuslieferungStatus.Ausliefern.AuftragGesperrt,
                KundeGesperrt = (int)AuslieferungStatus.Ausliefern.KundeGesperrt,
                VarkombiVater = (int)AuslieferungStatus.Ausliefern.VarkombiVater,
                KeineWarnung = (int)AuslieferungStatus.WarnungAusliefern.KeineWarnung
            });
    }

    /// <summary>The delivery notes of the order count as shipped on the date (tVersand.dVersendet).</summary>
    public void SetVersanddatum(int kAuftrag, DateTime versanddatum)
    {
        _connection.ExecuteNonQuery(
            "UPDATE tVersand SET dVersendet = @Versanddatum FROM dbo.tVersand JOIN dbo.tLieferschein ON tLieferschein.kLieferschein = tVersand.kLieferschein " +
            "WHERE tLieferschein.kBestellung = @kAuftrag",
            new { kAuftrag, Versanddatum = versanddatum });
    }
}
