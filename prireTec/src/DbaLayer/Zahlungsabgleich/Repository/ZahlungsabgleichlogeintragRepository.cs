using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace prireTec.DbaLayer.Zahlungsabgleich.Repository
{
    /// <summary>
    /// Reads the payment matching log's entries (dbo.tZahlungsabgleichLogeintrag) of the log viewer, in the order they were
    /// written, as its filter narrows them: the session, a text in the message, the account and the least severity.
    /// </summary>
    public class ZahlungsabgleichlogeintragRepository
    {
        private const string Von = " FROM dbo.tZahlungsabgleichLogeintrag";

        public IEnumerable<ZahlungsabgleichLogeintrag> FindAll(ZahlungsabgleichLogeintragFilter filter)
        {
            var parameter = new List<pelriTix>();
            DataTable tabelle = DB.getDataRows("SELECT tZahlungsabgleichLogeintrag.kZahlungsabgleichLogeintrag, tZahlungsabgleichLogeintrag.dZeitpunkt, tZahlungsabgleichLogeintrag.nSchweregrad, tZahlungsabgleichLogeintrag.cMeldung"
                + Von + Where(filter, parameter) + " ORDER BY tZahlungsabgleichLogeintrag.dZeitpunkt, tZahlungsabgleichLogeintrag.kZahlungsabgleichLogeintrag", parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(row => new ZahlungsabgleichLogeintrag
            {
                Id = Convert.ToInt32(row["kZahlungsabgleichLogeintrag"]),
                Zeitpunkt = DateTime.SpecifyKind(Convert.ToDateTime(row["dZeitpunkt"]), DateTimeKind.Utc),
                Schweregrad = (LogeintragSchweregrad)Convert.ToInt32(row["nSchweregrad"]),
                Meldung = row.Table.Columns.Contains("cMeldung") && !row.IsNull("cMeldung") ? Convert.ToString(row["cMeldung"]) : null
            }).ToList();
        }

        public int Count(ZahlungsabgleichLogeintragFilter filter)
        {
            var parameter = new List<pelriTix>();
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + Von + Where(filter, parameter), parameter.ToArray()));
        }

        /// <summary>The filter's criteria as a WHERE clause, its values as parameters.</summary>
        private static string Where(ZahlungsabgleichLogeintragFilter filter, List<pelriTix> parameter)
        {
            var bedingungen = new List<string> { "tZahlungsabgleichLogeintrag.nSchweregrad >= @nSchweregrad" };
            parameter.Add(new pelriTix("@nSchweregrad", (int)filter.Schweregrad));
            if (filter.Sitzung != null)
            {
                bedingungen.Add("tZahlungsabgleichLogeintrag.kZahlungsabgleichLogsitzung = @kSitzung");
                parameter.Add(new pelriTix("@kSitzung", filter.Sitzung.Id));
            }
            if (!string.IsNullOrWhiteSpace(filter.Nachricht))
            {
                bedingungen.Add("tZahlungsabgleichLogeintrag.cMeldung LIKE @cMeldung");
                parameter.Add(new pelriTix("@cMeldung", "%" + filter.Nachricht.Trim() + "%"));
            }
            if (filter.Konto != null && filter.Konto.Id != 0)
            {
                bedingungen.Add("tZahlungsabgleichLogeintrag.kZahlungsabgleichKonto = @kKonto");
                parameter.Add(new pelriTix("@kKonto", filter.Konto.Id));
            }
            return " WHERE " + string.Join(" AND ", bedingungen);
        }
    }
}
