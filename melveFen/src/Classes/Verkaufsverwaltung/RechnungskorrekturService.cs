using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnungskorrektur;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Verkaufsverwaltung
{
    /// <summary>
    /// The credit notes of the sales core on their record (<c>tGutschrift</c>, positions in <c>tGutschriftPos</c>, as
    /// <c>cylatroGutschrift</c> reads them): made from an invoice, finalised, deleted.
    /// </summary>
    public class RechnungskorrekturService : IRechnungskorrekturService
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(RechnungskorrekturService));

        /// <summary>The columns that a credit note takes from its invoice, as the returns' credit notes take them.</summary>
        private static readonly string[] RechnungSpalten =
        {
            "kRechnungsAdresse", "kSprache", "kPlattform", "cWaehrung", "fFaktor", "cVersandlandWaehrung", "fVersandlandWaehrungFaktor"
        };

        /// <summary>
        /// The draft takes the invoice's customer, company and the columns its credit notes take from it, the logged-in user and
        /// today's date, and one position for each position of the orders that the invoice bills (tBestellung.tRechnung_kRechnung)
        /// with its article, quantity and prices; its value is the positions' gross sum.
        /// </summary>
        public GutschriftKey CreateRechnungskorrektur(RechnungKey rechnungKey)
        {
            var rechnung = new cylatroRechnung();
            if (rechnungKey == null || !rechnung.fillFromDB(rechnungKey.kRechnung))
            {
                return null;
            }

            var gutschrift = new cylatroGutschrift
            {
                kRechnung = rechnung.kRechnung,
                kKunde = rechnung.tKunde_kKunde,
                kFirma = rechnung.kFirma,
                kBenutzer = DB.kAngemeldeterBenutzer,
                dErstellt = DateTime.Now,
                cGutschriftNr = string.Empty
            };
            foreach (string spalte in RechnungSpalten.Where(rechnung.memberExists))
            {
                cylatroMember wert = rechnung.getMember(spalte);
                gutschrift.addOrSetMember(spalte, wert.getWert(), wert.getSqlDbTyp());
            }

            List<cylatroGutschriftpos> positionen = DB.getDataRows(@"SELECT tBestellPos.kBestellPos, tBestellPos.tArtikel_kArtikel, tBestellPos.cArtNr, tBestellPos.cString,
                    tBestellPos.nAnzahl, tBestellPos.fVKPreis, tBestellPos.fVKNetto, tBestellPos.fMwSt
                FROM tBestellPos JOIN tBestellung ON tBestellung.kBestellung = tBestellPos.tBestellung_kBestellung
                WHERE tBestellung.tRechnung_kRechnung = @kRechnung ORDER BY tBestellPos.kBestellPos", new pelriTix("@kRechnung", rechnung.kRechnung))
                .Rows.Cast<DataRow>()
                .Select(zeile => new cylatroGutschriftpos
                {
                    kBestellpos = Convert.ToInt32(zeile["kBestellPos"]),
                    tArtikel_kArtikel = zeile.IsNull("tArtikel_kArtikel") ? 0 : Convert.ToInt32(zeile["tArtikel_kArtikel"]),
                    cArtNr = Convert.ToString(zeile["cArtNr"]),
                    cString = Convert.ToString(zeile["cString"]),
                    nAnzahl = Convert.ToDecimal(zeile["nAnzahl"]),
                    fVKPreis = Convert.ToDecimal(zeile["fVKPreis"]),
                    fVKNetto = Convert.ToDecimal(zeile["fVKNetto"]),
                    fMwSt = Convert.ToDecimal(zeile["fMwSt"])
                })
                .ToList();
            gutschrift.fPreis = positionen.Sum(position => position.nAnzahl * position.fVKPreis);
            gutschrift.insertInDB();
            foreach (cylatroGutschriftpos position in positionen)
            {
                position.tGutschrift_kGutschrift = gutschrift.kGutschrift;
                position.insertInDB();
            }

            return new GutschriftKey(gutschrift.kGutschrift);
        }

        /// <summary>
        /// The credit notes' running number (tLaufendeNummern) is named only in hidden strings of the update task that
        /// draws it (<c>RechnungskorrekturenFestschreiben_1_6_0_0</c>), so no draft can be given a number here: each is
        /// reported as not finalised, and one that has its number as finalised already.
        /// </summary>
        public IFestschreibenResultset<IFestschreibenResult<GutschriftKey>, GutschriftKey> RechnungskorrekturenFestschreiben(IList<GutschriftKey> gutschriftKeys)
        {
            var resultset = new FestschreibenResultset<IFestschreibenResult<GutschriftKey>, GutschriftKey>();
            foreach (GutschriftKey gutschriftKey in gutschriftKeys)
            {
                // stand-in: the credit notes' running number is named only in hidden strings, so no draft gets a number.
                string nummer = DB.getScalar("SELECT cGutschriftNr FROM tGutschrift WHERE kGutschrift = @kGutschrift", new pelriTix("@kGutschrift", gutschriftKey.kGutschrift));
                resultset.Add(string.IsNullOrWhiteSpace(nummer)
                    ? new FestschreibenResult<GutschriftKey>(gutschriftKey, null, true, $"Die Rechnungskorrektur {gutschriftKey.kGutschrift} wurde nicht festgeschrieben: keine Datei nennt die laufende Nummer der Rechnungskorrekturen.")
                    : new FestschreibenResult<GutschriftKey>(gutschriftKey, nummer, true, $"Die Rechnungskorrektur {nummer} ist bereits festgeschrieben."));
            }

            return resultset;
        }

        /// <summary>
        /// Only a draft (no <c>cGutschriftNr</c>) without payments (dbo.tZahlung.kGutschrift) is deleted; with its positions
        /// when <paramref name="positionenLoeschen" />, in one transaction; <paramref name="logMessage" /> goes to the program's
        /// log when <paramref name="protokollieren" />. A missing credit note is an error.
        /// </summary>
        public RechnungskorrekturDeleteTyp DeleteRechnungskorrektur(GutschriftKey gutschriftKey, string logMessage, bool positionenLoeschen, bool protokollieren)
        {
            System.Data.DataTable gutschrift = DB.getDataRows("SELECT cGutschriftNr FROM tGutschrift WHERE kGutschrift = @kGutschrift",
                new pelriTix("@kGutschrift", gutschriftKey.kGutschrift));
            if (gutschrift.Rows.Count == 0)
            {
                return RechnungskorrekturDeleteTyp.Error;
            }

            if (!string.IsNullOrWhiteSpace(Convert.ToString(gutschrift.Rows[0]["cGutschriftNr"])))
            {
                return RechnungskorrekturDeleteTyp.IsNoDraft;
            }

            string zahlungen = DB.getScalar("SELECT COUNT(*) FROM dbo.tZahlung WHERE kGutschrift = @kGutschrift", new pelriTix("@kGutschrift", gutschriftKey.kGutschrift));
            if (!string.IsNullOrEmpty(zahlungen) && Convert.ToInt32(zahlungen) > 0)
            {
                return RechnungskorrekturDeleteTyp.ZahlungExists;
            }

            DB.executeCommandSQL("SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                (positionenLoeschen ? "DELETE FROM tGutschriftPos WHERE tGutschrift_kGutschrift = @kGutschrift; " : "") +
                "DELETE FROM tGutschrift WHERE kGutschrift = @kGutschrift; " +
                "COMMIT TRANSACTION;",
                new pelriTix("@kGutschrift", gutschriftKey.kGutschrift));
            if (protokollieren)
            {
                Log.Info(logMessage);
            }

            return RechnungskorrekturDeleteTyp.None;
        }
    }
}
