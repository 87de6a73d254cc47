using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.BusinessLayer.Logging;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace prireTec.DbaLayer.Logging.Repository
{
    /// <summary>
    /// Reads the entries of a log table (dbo.<c>t…Logeintrag</c>, its key <c>k…Logeintrag</c>) of a log viewer, in the order
    /// they were written, as its filter narrows them: the session, a text in the message, the account and the least severity.
    /// </summary>
    public abstract class LogeintragRepository<T> where T : Logeintrag, new()
    {
        private readonly string _tabelle;
        private readonly string _sitzungSpalte;
        private readonly string _kontoSpalte;

        /// <param name="tabelle">The table, e.g. tZahlungsabgleichLogeintrag.</param>
        /// <param name="sitzungSpalte">Its column of the session's key.</param>
        /// <param name="kontoSpalte">Its column of the account's key (<see cref="FilterKonto.Id"/>).</param>
        protected LogeintragRepository(string tabelle, string sitzungSpalte, string kontoSpalte)
        {
            _tabelle = tabelle;
            _sitzungSpalte = sitzungSpalte;
            _kontoSpalte = kontoSpalte;
        }

        private string Schluessel => "k" + _tabelle.Substring(1);

        public IEnumerable<T> FindAll(LogeintragFilter<FilterKonto> filter)
        {
            var parameter = new List<pelriTix>();
            DataTable tabelle = DB.getDataRows($"SELECT {_tabelle}.{Schluessel}, {_tabelle}.dZeitpunkt, {_tabelle}.nSchweregrad, {_tabelle}.cMeldung"
                + Von + Where(filter, parameter) + $" ORDER BY {_tabelle}.dZeitpunkt, {_tabelle}.{Schluessel}", parameter.ToArray());
            return tabelle.Rows.Cast<DataRow>().Select(row => new T
            {
                Id = Convert.ToInt32(row[Schluessel]),
                Zeitpunkt = DateTime.SpecifyKind(Convert.ToDateTime(row["dZeitpunkt"]), DateTimeKind.Utc),
                Schweregrad = (LogeintragSchweregrad)Convert.ToInt32(row["nSchweregrad"]),
                Meldung = row.Table.Columns.Contains("cMeldung") && !row.IsNull("cMeldung") ? Convert.ToString(row["cMeldung"]) : null
            }).ToList();
        }

        public int Count(LogeintragFilter<FilterKonto> filter)
        {
            var parameter = new List<pelriTix>();
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*)" + Von + Where(filter, parameter), parameter.ToArray()));
        }

        private string Von => " FROM dbo." + _tabelle;

        /// <summary>The filter's criteria as a WHERE clause, its values as parameters.</summary>
        private string Where(LogeintragFilter<FilterKonto> filter, List<pelriTix> parameter)
        {
            var bedingungen = new List<string> { _tabelle + ".nSchweregrad >= @nSchweregrad" };
            parameter.Add(new pelriTix("@nSchweregrad", (int)filter.Schweregrad));
            if (filter.Sitzung != null)
            {
                bedingungen.Add($"{_tabelle}.{_sitzungSpalte} = @kSitzung");
                parameter.Add(new pelriTix("@kSitzung", filter.Sitzung.Id));
            }
            if (!string.IsNullOrWhiteSpace(filter.Nachricht))
            {
                bedingungen.Add(_tabelle + ".cMeldung LIKE @cMeldung");
                parameter.Add(new pelriTix("@cMeldung", "%" + filter.Nachricht.Trim() + "%"));
            }
            if (filter.Konto != null && filter.Konto.Id != 0)
            {
                bedingungen.Add($"{_tabelle}.{_kontoSpalte} = @kKonto");
                parameter.Add(new pelriTix("@kKonto", filter.Konto.Id));
            }
            return " WHERE " + string.Join(" AND ", bedingungen);
        }
    }
}
