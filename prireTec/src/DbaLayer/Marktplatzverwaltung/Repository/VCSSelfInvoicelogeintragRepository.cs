using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Marktplatzverwaltung.Logging;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the VCS self-invoice log's entries (dbo.tVcsSelfInvoiceLogeintrag) of the marketplace log viewer, in the order
    /// they were written, as its filter narrows them: the session, a text in the message, the Amazon account and the least
    /// severity.
    /// </summary>
    public class VCSSelfInvoicelogeintragRepository
    {
        private const string Von = " FROM dbo.tVcsSelfInvoiceLogeintrag";

        public IEnumerable<VCSSelfInvoicelogeintrag> FindAll(VCSSelfInvoiceLogeintragFilter filter)
        {
            var parameter = new List<pelriTix>();
            DataTable tabelle = DB.getDataRows("SELECT tVcsSelfInvoiceLogeintrag.kVcsSelfInvoiceLogeintrag, tVcsSelfInvoiceLogeintrag.dZeitpunkt, tVcsSelfInvoiceLogeintrag.nSchweregrad, tVcsSelfInvoiceLogeintrag.cMeldung"
                + Von + Where(filter, parameter) + " ORDER BY tVcsSelfInvoiceLogeintrag.dZeitpunkt, tVcsSelfInvoiceLogeintrag.kVcsSelfInvoiceLogeintrag", parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(row => new VCSSelfInvoicelogeintrag
            {
                Id = Convert.ToInt32(row["kVcsSelfInvoiceLogeintrag"]),
                Zeitpunkt = DateTime.SpecifyKind(Convert.ToDateTime(row["dZeitpunkt"]), DateTimeKind.Utc),
                Schweregrad = (LogeintragSchweregrad)Convert.ToInt32(row["nSchweregrad"]),
                Meldung = row.Table.Columns.Contains("cMeldung") && !row.IsNull("cMeldung") ? Convert.ToString(row["cMeldung"]) : null
            }).ToList();
        }

        public int Count(VCSSelfInvoiceLogeintragFilter filter)
        {
            var parameter = new List<pelriTix>();
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + Von + Where(filter, parameter), parameter.ToArray()));
        }

        /// <summary>The filter's criteria as a WHERE clause, its values as parameters.</summary>
        private static string Where(VCSSelfInvoiceLogeintragFilter filter, List<pelriTix> parameter)
        {
            var bedingungen = new List<string> { "tVcsSelfInvoiceLogeintrag.nSchweregrad >= @nSchweregrad" };
            parameter.Add(new pelriTix("@nSchweregrad", (int)filter.Schweregrad));
            if (filter.Sitzung != null)
            {
                bedingungen.Add("tVcsSelfInvoiceLogeintrag.kAmazonabgleichLogsitzung = @kSitzung");
                parameter.Add(new pelriTix("@kSitzung", filter.Sitzung.Id));
            }
            if (!string.IsNullOrWhiteSpace(filter.Nachricht))
            {
                bedingungen.Add("tVcsSelfInvoiceLogeintrag.cMeldung LIKE @cMeldung");
                parameter.Add(new pelriTix("@cMeldung", "%" + filter.Nachricht.Trim() + "%"));
            }
            if (filter.Konto != null && filter.Konto.Id != 0)
            {
                bedingungen.Add("tVcsSelfInvoiceLogeintrag.kUser = @kUser");
                parameter.Add(new pelriTix("@kUser", filter.Konto.Id));
            }
            return " WHERE " + string.Join(" AND ", bedingungen);
        }
    }
}
