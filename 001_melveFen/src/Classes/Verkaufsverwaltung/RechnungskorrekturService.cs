using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnungskorrektur;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using prireTec;

namespace melveFen.Classes.Verkaufsverwaltung
{
    /// <summary>
    /// The credit notes of the sales core on their record (<c>tGutschrift</c>, positions in <c>tGutschriftPos</c>, as
    /// <c>cylatroGutschrift</c> reads them).
    /// </summary>
    public class RechnungskorrekturService : IRechnungskorrekturService
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(typeof(RechnungskorrekturService));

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
