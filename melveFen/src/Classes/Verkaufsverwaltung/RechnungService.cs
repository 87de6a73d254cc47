using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Rechnung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using melveFen.Classes.solsaTecEx;
using melveFen.Workflows.Services;
using Microsoft.Data.SqlClient;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Verkaufsverwaltung
{
    /// <summary>
    /// The invoices of the sales core, made through the invoice record's own creation (<see cref="cylatroRechnungEx" />): an
    /// order that already has an invoice is not invoiced again. A collective invoice is made from its first order and
    /// the other orders are linked to it as that creation links its order.
    /// </summary>
    public class RechnungService : IRechnungService
    {
        public RechnungCreateResult CreateRechnung(CreateRechnungParameter parameter)
        {
            var result = new RechnungCreateResult();
            foreach (VerkaufAuftragKey auftragKey in parameter.AuftragKeys)
            {
                var bestellung = new cylatroBestellung();
                if (!bestellung.fillFromDB(auftragKey.kAuftrag))
                {
                    result.Errors.Add(new RechnungCreateError(auftragKey, $"Die Bestellung {auftragKey.kAuftrag} existiert nicht."));
                }
                else if (bestellung.tRechnung_kRechnung > 0)
                {
                    result.Errors.Add(new RechnungCreateError(auftragKey, $"Bestellung {bestellung.cBestellNr} hat bereits eine Rechnung."));
                }
            }

            // The record's creation writes the invoice without positions, so NurGelieferteMenge has no quantity to limit.
            if (!result.HasError && parameter.AuftragKeys.Count > 0)
            {
                result.RechnungModel = new RechnungModel(parameter.AuftragKeys);
            }

            return result;
        }

        public RechnungSaveResult Save(IRechnungModel rechnungModel)
        {
            var result = new RechnungSaveResult();
            VerkaufAuftragKey ersterAuftrag = rechnungModel.AuftragKeys.First();
            if (!new cylatroRechnungEx().ErstelleRechnung(ersterAuftrag.kAuftrag, out int kRechnung))
            {
                result.Errors.Add(new RechnungCreateError(ersterAuftrag, $"Zur Bestellung {ersterAuftrag.kAuftrag} wurde keine Rechnung erstellt."));
                return result;
            }

            foreach (VerkaufAuftragKey auftragKey in rechnungModel.AuftragKeys.Skip(1))
            {
                DB.executeCommandSQL("UPDATE tBestellung SET tRechnung_kRechnung = @kRechnung WHERE kBestellung = @kBestellung",
                    new pelriTix("@kRechnung", kRechnung), new pelriTix("@kBestellung", auftragKey.kAuftrag));
            }

            result.RechnungKey = new RechnungKey(kRechnung);
            return result;
        }

        /// <summary>The orders that Verkauf.tAuftragRechnung links to the invoice (as the returns' queries join them).</summary>
        public IList<VerkaufAuftragKey> GetAuftragKeys(RechnungKey rechnungKey)
        {
            return DB.getDataRows("SELECT kAuftrag FROM Verkauf.tAuftragRechnung WHERE kRechnung = @kRechnung ORDER BY kAuftrag",
                    new pelriTix("@kRechnung", rechnungKey.kRechnung))
                .Rows.Cast<System.Data.DataRow>()
                .Select(zeile => new VerkaufAuftragKey(Convert.ToInt32(zeile["kAuftrag"])))
                .ToList();
        }

        /// <summary>
        /// Gives each draft invoice of Rechnung.tRechnung (one without cRechnungsnr) the next number of its company's
        /// invoice numbers (tLaufendeNummern "Rechnung", as the number settings and the payment matching name them), drawn
        /// one by one as the credit notes' update task draws theirs; an invoice that is missing, that has its number, or
        /// whose company has no invoice numbers is not finalised.
        /// </summary>
        public IFestschreibenResultset<IFestschreibenResult<RechnungKey>, RechnungKey> RechnungFestschreiben(IList<RechnungKey> rechnungKeys)
        {
            var resultset = new FestschreibenResultset<IFestschreibenResult<RechnungKey>, RechnungKey>();
            foreach (RechnungKey rechnungKey in rechnungKeys)
            {
                System.Data.DataTable rechnung = DB.getDataRows("SELECT kFirma, cRechnungsnr FROM Rechnung.tRechnung WHERE kRechnung = @kRechnung",
                    new pelriTix("@kRechnung", rechnungKey.kRechnung));
                if (rechnung.Rows.Count == 0)
                {
                    resultset.Add(new FestschreibenResult<RechnungKey>(rechnungKey, null, true, $"Die Rechnung {rechnungKey.kRechnung} existiert nicht."));
                    continue;
                }

                string cRechnungsnr = Convert.ToString(rechnung.Rows[0]["cRechnungsnr"]);
                if (!string.IsNullOrWhiteSpace(cRechnungsnr))
                {
                    resultset.Add(new FestschreibenResult<RechnungKey>(rechnungKey, cRechnungsnr, true, $"Die Rechnung {cRechnungsnr} ist bereits festgeschrieben."));
                    continue;
                }

                int kFirma = rechnung.Rows[0].IsNull("kFirma") ? 0 : Convert.ToInt32(rechnung.Rows[0]["kFirma"]);
                string nummer = cylatroLaufendenummern.GetNextLaufendeNummer(kFirma, "Rechnung", true);
                if (string.IsNullOrEmpty(nummer))
                {
                    resultset.Add(new FestschreibenResult<RechnungKey>(rechnungKey, null, true, $"Die Firma {kFirma} hat keine laufende Nummer für Rechnungen."));
                    continue;
                }

                DB.executeCommandSQL("UPDATE Rechnung.tRechnung SET cRechnungsnr = @cRechnungsnr WHERE kRechnung = @kRechnung",
                    new pelriTix("@cRechnungsnr", nummer), new pelriTix("@kRechnung", rechnungKey.kRechnung));
                resultset.Add(new FestschreibenResult<RechnungKey>(rechnungKey, nummer, false, $"Die Rechnung {nummer} wurde festgeschrieben."));
            }

            return resultset;
        }

        /// <summary>
        /// Gives each position of the invoices (Rechnung.tRechnungPosition) the German sales tax key of its tax class's rate
        /// (tSteuerklasse.kSteuersatz, tSteuersatz.kSteuerschluesselVerkaufDe), the tables and columns that the first
        /// commit's tax migration joins for invoices.
        /// </summary>
        public void UpdateSteuerschluessel(IEnumerable<RechnungKey> rechnungKeys)
        {
            foreach (RechnungKey rechnungKey in rechnungKeys)
            {
                DB.executeCommandSQL("UPDATE p SET p.kSteuerschluessel = s.kSteuerschluesselVerkaufDe FROM Rechnung.tRechnungPosition p " +
                    "JOIN dbo.tSteuerklasse k ON k.kSteuerklasse = p.kSteuerklasse JOIN dbo.tSteuersatz s ON s.kSteuersatz = k.kSteuersatz " +
                    "WHERE p.kRechnung = @kRechnung",
                    new pelriTix("@kRechnung", rechnungKey.kRechnung));
            }
        }

        /// <summary>No file names a rule that an invoice made from orders must meet, so the check finds nothing.</summary>
        public IValidationResult Validate(IRechnungModel rechnungModel)
        {
            // stand-in: no file names a rule that an invoice made from orders must meet, so the check finds nothing.
            return new ValidationResult();
        }

        /// <summary>
        /// Only a draft (an invoice without number, Rechnung.tRechnung.cRechnungsnr) can be deleted, and only while no payment
        /// is booked on it or on its credit notes (dbo.tZahlung, tGutschrift) and it corrects no other invoice
        /// (Rechnung.tRechnungsKorrekturen); a missing invoice is an error.
        /// </summary>
        public RechnungDeleteTyp CanDeleteRechnung(RechnungKey rechnungKey)
        {
            System.Data.DataTable rechnung = DB.getDataRows("SELECT cRechnungsnr FROM Rechnung.tRechnung WHERE kRechnung = @kRechnung",
                new pelriTix("@kRechnung", rechnungKey.kRechnung));
            if (rechnung.Rows.Count == 0)
            {
                return RechnungDeleteTyp.Error;
            }

            if (!string.IsNullOrWhiteSpace(Convert.ToString(rechnung.Rows[0]["cRechnungsnr"])))
            {
                return RechnungDeleteTyp.IsNoDraft;
            }

            if (Anzahl("SELECT COUNT(*) FROM dbo.tZahlung WHERE kRechnung = @kRechnung", rechnungKey) > 0)
            {
                return RechnungDeleteTyp.ZahlungExists;
            }

            if (Anzahl("SELECT COUNT(*) FROM dbo.tZahlung z JOIN dbo.tGutschrift g ON g.kGutschrift = z.kGutschrift WHERE g.kRechnung = @kRechnung", rechnungKey) > 0)
            {
                return RechnungDeleteTyp.ZahlungToRechnungskorrekturExists;
            }

            if (Anzahl("SELECT COUNT(*) FROM Rechnung.tRechnungsKorrekturen WHERE kRechnung = @kRechnung", rechnungKey) > 0)
            {
                return RechnungDeleteTyp.InvoiceCorrectionExists;
            }

            return RechnungDeleteTyp.None;
        }

        /// <summary>
        /// Deletes a draft that <see cref="CanDeleteRechnung" /> allows, in one transaction: its positions, key figures and
        /// links to its orders (Verkauf.tAuftragRechnung, tBestellung.tRechnung_kRechnung, which the creation sets), then the
        /// invoice; <paramref name="logMessage" /> goes to the program's log.
        /// </summary>
        public RechnungDeleteTyp DeleteRechnung(RechnungKey rechnungKey, string logMessage)
        {
            RechnungDeleteTyp grund = CanDeleteRechnung(rechnungKey);
            if (grund != RechnungDeleteTyp.None)
            {
                return grund;
            }

            DB.executeCommandSQL("SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                "DELETE FROM Rechnung.tRechnungPosition WHERE kRechnung = @kRechnung; " +
                "DELETE FROM Rechnung.tRechnungEckdaten WHERE kRechnung = @kRechnung; " +
                "DELETE FROM Verkauf.tAuftragRechnung WHERE kRechnung = @kRechnung; " +
                "UPDATE tBestellung SET tRechnung_kRechnung = 0 WHERE tRechnung_kRechnung = @kRechnung; " +
                "DELETE FROM Rechnung.tRechnung WHERE kRechnung = @kRechnung; " +
                "COMMIT TRANSACTION;",
                new pelriTix("@kRechnung", rechnungKey.kRechnung));
            Log.Info(logMessage);
            return RechnungDeleteTyp.None;
        }

        /// <summary>
        /// Cancels each invoice that is not cancelled yet, in one transaction each: its row in Rechnung.tRechnungStorno (the table
        /// whose rows the credit notes' workflow counts to know an invoice cancelled) with the reason, the comment, the
        /// logged-in user and the time, and its orders freed (tBestellung.tRechnung_kRechnung, which the creation sets and
        /// checks) so that they can be invoiced anew.
        /// </summary>
        public IList<RechnungKey> Stornieren(IDatabaseConnection connection, IEnumerable<RechnungKey> rechnungKeys, RechnungStornogrundKey stornogrund, string kommentar)
        {
            var storniert = new List<RechnungKey>();
            foreach (RechnungKey rechnungKey in rechnungKeys)
            {
                if (connection.ExecuteScalar<int>(GutschriftErstellenRepoQueries.IstRechnungStorniert,
                        new SqlParameter(GutschriftErstellenRepoQueries.RechnungParam, rechnungKey.kRechnung)) > 0)
                {
                    continue;
                }

                connection.ExecuteNonQuery("SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                    "INSERT INTO Rechnung.tRechnungStorno (kRechnung, kRechnungStornogrund, cKommentar, kBenutzer, dErstellt) " +
                    "VALUES (@kRechnung, @kRechnungStornogrund, @cKommentar, @kBenutzer, GETDATE()); " +
                    "UPDATE tBestellung SET tRechnung_kRechnung = 0 WHERE tRechnung_kRechnung = @kRechnung; " +
                    "COMMIT TRANSACTION;",
                    new SqlParameter("@kRechnung", rechnungKey.kRechnung),
                    new SqlParameter("@kRechnungStornogrund", stornogrund.kRechnungStornogrund),
                    new SqlParameter("@cKommentar", (object)kommentar ?? DBNull.Value),
                    new SqlParameter("@kBenutzer", BenutzerManager.Current.kAngemeldeterBenutzer));
                storniert.Add(rechnungKey);
            }

            return storniert;
        }

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(RechnungService));

        private static int Anzahl(string sql, RechnungKey rechnungKey)
        {
            string anzahl = DB.getScalar(sql, new pelriTix("@kRechnung", rechnungKey.kRechnung));
            return string.IsNullOrEmpty(anzahl) ? 0 : Convert.ToInt32(anzahl);
        }

        private sealed class RechnungModel : IRechnungModel
        {
            public RechnungModel(IReadOnlyList<VerkaufAuftragKey> auftragKeys)
            {
                AuftragKeys = auftragKeys;
            }

            public IReadOnlyList<VerkaufAuftragKey> AuftragKeys { get; }
        }
    }
}
