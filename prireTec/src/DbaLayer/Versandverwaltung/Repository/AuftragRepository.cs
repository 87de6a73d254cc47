using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using prireTec.BusinessLayer.Versandverwaltung.Auftragsliste;

namespace prireTec.DbaLayer.Versandverwaltung.Repository
{
    /// <summary>
    /// Liest die Aufträge der Auftragsliste der Versandverwaltung: die nicht stornierten, nicht ganz ausgelieferten Aufträge
    /// (Verkauf.tAuftrag, nType Auftrag) mit dem Namen ihrer Versandart; mit einem Lager nur die, von deren offenen Artikeln
    /// (Versand.vBestellPosLieferInfo) das Lager Bestand hat; dazu Auftrags- und Kundennummer für die Spalten der Liste.
    /// stand-in: welche Aufträge die einzelnen Smart-Picklisten zeigen, sagt keine Datei: jeder Modus liest dieselben Aufträge, sie tragen den Modus des Filters.
    /// </summary>
    public class AuftragRepository
    {
        public IEnumerable<Auftrag> FindAll(AuftragFilter filter, CancellationToken cancellationToken)
        {
            var auftraege = new List<Auftrag>();
            DataTable tabelle = DB.getDataRows(@"SELECT tAuftrag.kAuftrag, tAuftrag.kKunde, tVersandArt.cName AS cVersandartName, tAuftrag.cAuftragsNr, tKunde.cKundenNr
                                                FROM Verkauf.tAuftrag
                                                LEFT JOIN dbo.tKunde ON tKunde.kKunde = tAuftrag.kKunde
                                                LEFT JOIN dbo.tVersandArt ON tVersandArt.kVersandArt = tAuftrag.kVersandArt
                                                WHERE tAuftrag.nType = @nType AND tAuftrag.nStorno = 0 AND tAuftrag.nKomplettAusgeliefert = 0
                                                AND (@kWarenlager = 0 OR EXISTS (SELECT 1 FROM Verkauf.tAuftragPosition
                                                     JOIN Versand.vBestellPosLieferInfo ON vBestellPosLieferInfo.kBestellPos = tAuftragPosition.kAuftragPosition
                                                     JOIN dbo.tWarenLagerEingang ON tWarenLagerEingang.kArtikel = tAuftragPosition.kArtikel AND tWarenLagerEingang.fAnzahlAktuell > 0
                                                     JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz
                                                     WHERE tAuftragPosition.kAuftrag = tAuftrag.kAuftrag AND vBestellPosLieferInfo.fAnzahlOffen > 0
                                                     AND tWarenLagerPlatz.kWarenLager = @kWarenlager))
                                                ORDER BY tAuftrag.kAuftrag",
                new pelriTix("@nType", (int)Auftragstyp.Auftrag), new pelriTix("@kWarenlager", filter.WarenlagerId));
            foreach (DataRow row in tabelle.Rows)
            {
                cancellationToken.ThrowIfCancellationRequested();
                auftraege.Add(new Auftrag
                {
                    Id = Convert.ToInt32(row["kAuftrag"]),
                    KundeId = row.IsNull("kKunde") ? 0 : Convert.ToInt32(row["kKunde"]),
                    VersandartName = row.IsNull("cVersandartName") ? string.Empty : Convert.ToString(row["cVersandartName"]),
                    FilterModus = filter.Modus,
                    Nummer = row.IsNull("cAuftragsNr") ? string.Empty : Convert.ToString(row["cAuftragsNr"]),
                    KundenNummer = row.IsNull("cKundenNr") ? string.Empty : Convert.ToString(row["cKundenNr"])
                });
            }
            return auftraege;
        }
    }
}
