/*
 * Recomputes the transaction id of every payment-matching transaction row that belongs to a module
 * found under the id "Hbci", as an IPostVersionedUpdateTask. Run finds the modules and their rows,
 * then UpdateTransaktionsIdForHbciUmsaetze hashes each row's booking fields into a new id and
 * saves the rows one by one. Rows whose save throws are deleted, but only after
 * CollectZahlungenForUmsaetze has read the payments linked to them. Those payments are then listed
 * in a message and a storage stream, and their link is set back to 0.
 */
using prireTec;
using prireTec.classes.solsaTec;
using melveFen.Classes.Update.Interface;
using lanvaFen;
using lanvaFen.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CYLATRO.Database;
using CYLATRO.Framework.Core.Tools.Linq;
using prireTec.DatabaseType;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    // Inside the namespace, so the payments' Update goes through the records ahead of CYLATRO.Database's (which reads Model).
    using melveFen.Classes.Auftragsimport;

    public class ZahlungsabgleichHbciTransaktionsIdErsetzen : IPostVersionedUpdateTask
    {
        private IUpdateProgress _updateProgress;
        /// <summary>
        /// Built once in the constructor and passed as the header argument of the message template.
        /// </summary>
        private readonly string _anmerkungOderLeitungHeaderHtml;

        public ZahlungsabgleichHbciTransaktionsIdErsetzen()
        {
            _anmerkungOderLeitungHeaderHtml = string.Format("<b>{0}</b>", "Anmerkung");
        }

        /// <summary>
        /// It has neither a setter nor an initializer, so it always reads 0.
        /// </summary>
        public int Sort { get; }

        public IUpdateProgress Progress
        {
            get => _updateProgress;
            // Every assignment also overwrites Titel, so passing null here throws a
            // NullReferenceException.
            private set
            {
                _updateProgress = value;
                _updateProgress.Titel = "Datenbank-Anpassungen";
            }
        }

        public Version StartVersion => new(1, 3, 16, 0);

        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            Progress = updateProgress;

            var zahlungsabgleichmoduleForHbci = cylatroZahlungsabgleichmodulList.FindByModulID("Hbci");
            // With no matching module, no transaction row is loaded and nothing changes.
            if (!zahlungsabgleichmoduleForHbci.Any())
            {
                return;
            }

            var zahlungsabgleichmodulIds = zahlungsabgleichmoduleForHbci.Select(modul => modul.kZahlungsabgleichModul);
            var zahlungsumsatzList = cylatroZahlungsabgleichumsatzList.FindByZahlungsabgleichModul(zahlungsabgleichmodulIds);
            UpdateTransaktionsIdForHbciUmsaetze(zahlungsumsatzList, meldungsFramework);
        }

        private static IList<Model> CollectZahlungenForUmsaetze(IEnumerable<int> umsatzIds)
        {
            // The connection is disposed when the method returns, so the ToList below has to run
            // inside this method to finish every query while the connection is still open.
            using var connection = DB.ConnectionFactory();

            // Each set of ids handed to the lambda gets its own parameter list and query, and all
            // the rows are put into one list.
            return umsatzIds.FactorizeInSetsOf<int, Model>(ids =>
            {
                var parameters = DB.CreateAnonymousParameters("id", ids);
                // The first half finds payments through kInetBestellung and the second through
                // kBestellung, and both use the same parameters. UNION drops any row that both
                // halves return.
                var sql = $"SELECT z.kZahlung AS {nameof(Model.ZahlungId)}, z.kZahlungsabgleichUmsatz AS {nameof(Model.ZahlungsabgleichUmsatzId)}, fr.fBetrag AS {nameof(Model.Betrag)}, f.cBestellNr AS {nameof(Model.BestellNr)} \r\nFROM tZahlung AS z \r\nINNER JOIN tForderung AS f ON z.kInetBestellung = f.kInetBestellung\r\nINNER JOIN tForderungRechnung AS fr ON f.kForderung = fr.kForderung AND z.kForderungRechnung = fr.kForderungRechnung\r\nWHERE z.kZahlungsabgleichUmsatz IN ({string.Join(",", parameters.Select(item => item.oParameter.ParameterName))})\r\nUNION\r\nSELECT z.kZahlung AS {nameof(Model.ZahlungId)}, z.kZahlungsabgleichUmsatz AS {nameof(Model.ZahlungsabgleichUmsatzId)}, fr.fBetrag AS {nameof(Model.Betrag)}, f.cBestellNr AS {nameof(Model.BestellNr)} \r\nFROM tZahlung AS z \r\nINNER JOIN tForderung AS f ON z.kBestellung = f.kBestellung\r\nINNER JOIN tForderungRechnung AS fr ON f.kForderung = fr.kForderung AND z.kForderungRechnung = fr.kForderungRechnung\r\nWHERE z.kZahlungsabgleichUmsatz IN ({string.Join(",", parameters.Select(item => item.oParameter.ParameterName))})";

                return connection.Query<Model>(sql, parameters: parameters.GetDataParameter());
            }).ToList();
        }

        private void UpdateTransaktionsIdForHbciUmsaetze(cylatroZahlungsabgleichumsatzList zahlungsabgleichumsatzForHbci, IMeldungsFramework meldungsFramework)
        {
            var failedUpdates = new List<cylatroZahlungsabgleichumsatz>();

            // Each row is saved on its own, so one failed save does not stop the rows after it.
            foreach (cylatroZahlungsabgleichumsatz umsatz in zahlungsabgleichumsatzForHbci)
            {
                umsatz.cTransaktionID = GenerateNewTransaktionId(umsatz);

                try
                {
                    umsatz.Save();
                }
                catch (Exception e)
                {
                    // Only the message is traced. The exception is swallowed and the row is kept
                    // for cleanup.
                    System.Diagnostics.Trace.WriteLine(e.Message);
                    failedUpdates.Add(umsatz);
                }
            }

            if (failedUpdates.Any())
            {
                // This runs before DeleteUmsaetze, while the ids still refer to existing rows.
                var zahlungen = CollectZahlungenForUmsaetze(failedUpdates.Select(umsatz => umsatz.kZahlungsabgleichUmsatz));
                cylatroZahlungsabgleichumsatzList.DeleteUmsaetze(failedUpdates.Select(umsatz => umsatz.kZahlungsabgleichUmsatz));
                if (zahlungen.Any())
                {
                    // For payments A1 of 10 and A2 of 5.5, the text is a line break, then
                    // "Bestellung: A1 - Betrag: 10" and "Bestellung: A2 - Betrag: 5.5" on their
                    // own lines. The amounts are formatted with the current culture.
                    string anmerkung = $"{Environment.NewLine}{string.Join(Environment.NewLine, zahlungen.Select(item => $"Bestellung: {item.BestellNr} - Betrag: {item.Betrag}"))}";
                    meldungsFramework.SetMessageWithStandardHtmlTemplate("erstellt", "", _anmerkungOderLeitungHeaderHtml, FilterHtml(anmerkung));

                    // The unfiltered text goes to storage. Disposing the writer flushes it and
                    // closes the stream.
                    using (StreamWriter writer = new(meldungsFramework.GetStorageStream("Zahlungsabgleich", "erstellt")))
                    {
                        writer.Write(anmerkung);
                    }

                    // This is lazy, and Update enumerates it. Each object carries only the payment
                    // id and the cleared link.
                    var paymentsToReset = zahlungen.Select(zahlung =>
                    {
                        var payment = cylatroZahlungBase.CreateForUpdate(zahlung.ZahlungId);
                        payment.kZahlungsabgleichUmsatz = 0;
                        return payment;
                    });

                    using (var connection = DB.ConnectionFactory())
                    {
                        connection.Update(paymentsToReset);
                    }
                }
            }
        }

        /// <summary>
        /// InvariantCulture keeps the date and amount text the same on every machine, so the same
        /// seven field values always give the same hash.
        /// </summary>
        private string GenerateNewTransaktionId(cylatroZahlungsabgleichumsatz hbciUmsatz) => HashFactory.GetHash(string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{5}{6}", hbciUmsatz.cKonto, hbciUmsatz.cKontozusatz, hbciUmsatz.cName, hbciUmsatz.dBuchungsdatum, hbciUmsatz.Betrag, hbciUmsatz.cWaehrungISO, hbciUmsatz.cVerwendungszweck));

        /// <summary>
        /// With Singleline, ".*" crosses line breaks and is greedy. The first pattern spans from
        /// the first "&lt;head&gt;" to the last "&lt;/head&gt;", and the second from "&lt;html" to
        /// the last "&gt;". Text without such tags comes back unchanged.
        /// </summary>
        private string FilterHtml(string strHtml) => Regex.Replace(Regex.Replace(strHtml, "<head>.*</head>", match => $"<head><title>Bestellung: {match.Groups["title"].Value}</title></head>", RegexOptions.Multiline | RegexOptions.Singleline), "<html.*>", match => $"<html xmlns=\"http://www.w3.org/TR/REC-html40\" lang=\"{match.Groups["lang"].Value}\">", RegexOptions.Multiline | RegexOptions.Singleline);

        /// <summary>
        /// This is the row shape for the query above. Its property names are the SQL column
        /// aliases, through nameof.
        /// </summary>
        private class Model
        {
            [System.ComponentModel.DataAnnotations.Schema.Column("kZahlung")]
            public int ZahlungId { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("kZahlungsabgleichUmsatz")]
            public int ZahlungsabgleichUmsatzId { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("fBetrag")]
            public decimal Betrag { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column("cBestellNr")]
            public string BestellNr { get; set; }
        }
    }
}
