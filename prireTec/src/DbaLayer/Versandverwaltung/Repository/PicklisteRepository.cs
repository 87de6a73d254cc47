/*
 * Reads every pick list whose warehouse's nLagerplatzVerwaltung equals the filter's WMS flag as 1
 * or 0, highest pick list key first, and maps each row to a PicklisteBase.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using prireTec.BusinessLayer.Versandverwaltung.Pickliste;
using prireTec.DbaLayer.Verkaufsverwaltung.Repository;

namespace prireTec.DbaLayer.Versandverwaltung.Repository
{
    /// <summary>
    /// Liest die Picklisten (dbo.tPickliste) der Lager ohne oder, nach dem Filter, mit Lagerplatzverwaltung (tWarenLager), die
    /// neueste zuerst.
    /// </summary>
    public class PicklisteRepository
    {
        public IEnumerable<PicklisteBase> FindAll(PicklisteFilter filter, CancellationToken cancellationToken)
        {
            // The inner join drops pick lists whose warehouse row does not exist, and the WHERE
            // compares with exactly 1 or 0, so other values of nLagerplatzVerwaltung never match.
            DataTable tabelle = DB.getDataRows(@"SELECT tPickliste.kPickliste, tPickliste.kWarenLager, tPickliste.nStatus, tWarenLager.nLagerplatzVerwaltung
                FROM dbo.tPickliste
                JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tPickliste.kWarenLager
                WHERE tWarenLager.nLagerplatzVerwaltung = @nLagerplatzVerwaltung
                ORDER BY tPickliste.kPickliste DESC", new pelriTix("@nLagerplatzVerwaltung", filter.WMS ? 1 : 0));

            var picklisten = new List<PicklisteBase>();
            foreach (DataRow row in tabelle.Rows)
            {
                // Checked once per row, so cancelling throws OperationCanceledException during
                // mapping, after the query has already run.
                cancellationToken.ThrowIfCancellationRequested();
                // LagerplatzVerwaltung is true only when the column reads exactly 1.
                picklisten.Add(new PicklisteBase
                {
                    kPickliste = VorgangAbfrage.Zahl(row, "kPickliste"),
                    kWarenlager = VorgangAbfrage.Zahl(row, "kWarenLager"),
                    nStatus = VorgangAbfrage.Zahl(row, "nStatus"),
                    LagerplatzVerwaltung = VorgangAbfrage.Zahl(row, "nLagerplatzVerwaltung") == 1
                });
            }
            return picklisten;
        }
    }
}
