/*
 * Persists a set of bank transaction records to dbo.tZahlungsabgleichUmsatz, splitting them by
 * whether they already carry a database key. Items with a nonzero Id are mapped onto update models
 * and written in one batch call. Items with Id 0 are chunked, and each chunk goes out as one
 * multi-row INSERT whose OUTPUT clause returns the generated keys. Those keys are written back
 * onto the matching items, so their Id is set once Save returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    public static class ZahlungsabgleichUmsatzExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Save(this IEnumerable<IZahlungsabgleichUmsatz> umsätze)
        {
            // Materialised once so the update pass, the insert pass and the key write-back all
            // work on the same items, even if the source sequence is lazy.
            var umsatzList = umsätze.ToList();

            var updates = umsatzList
                .Where(umsatz => umsatz.Id != 0)
                .Select(umsatz =>
                {
                    var model = cylatroZahlungsabgleichumsatzBase.CreateForUpdate(umsatz.Id);
                    model.kZahlungsabgleichModul = umsatz.ModulInstanceId;
                    model.cKontoIdentifikation = umsatz.KontoIdentifikation;
                    model.cTransaktionID = umsatz.TransaktionId;
                    model.dAbgleichszeitpunkt = umsatz.Abgleichszeitpunkt;
                    model.dBuchungsdatum = umsatz.Buchungsdatum;
                    // The amount is cast to double for the update model, while the insert path
                    // below passes Betrag as it is.
                    model.fBetrag = (double) umsatz.Betrag;
                    model.cWaehrungISO = umsatz.Waehrung;
                    model.cName = umsatz.Name ?? string.Empty;
                    model.cKonto = umsatz.Konto ?? string.Empty;
                    model.cKontozusatz = umsatz.Kontozusatz ?? string.Empty;
                    model.cVerwendungszweck = umsatz.Verwendungszweck ?? string.Empty;
                    // The update path records the logged-in user, while the insert path below
                    // takes kBenutzer from the item itself.
                    model.kBenutzer = BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer;
                    model.nBuchungstyp = (int)umsatz.Buchungstyp;
                    model.nSichtbar = umsatz.Sichtbar;
                    model.cInterneKommentar = umsatz.InternerKommentar ?? string.Empty;
                    return model;
                })
                .ToList();

            using var connection = DB.ConnectionFactory();
            connection.Open();

            // Updates run first on the shared open connection, and the call is skipped when there
            // are none.
            if (updates.Any())
                connection.Update(updates);

            // New items (Id 0) are split by InSetsOf(10), and each chunk is made a list so it can
            // be indexed for parameters and searched again for the key write-back.
            var inserts = umsatzList
                .Where(umsatz => umsatz.Id == 0)
                .InSetsOf(10)
                .Select(c => c.ToList());

            foreach (var updateSub in inserts)
            {
                // The VALUES list has one tuple per chunk item, with placeholders ending in the
                // item's index within the chunk. For a chunk of two, the tuples use @modul0 and
                // @modul1. The index restarts at 0 for every chunk, and the parameter list below
                // must mirror it.
                string stmt = string.Format(@"INSERT INTO dbo.tZahlungsabgleichUmsatz
(
    kZahlungsabgleichModul,
    cKontoIdentifikation ,
    cTransaktionID       ,
    dAbgleichszeitpunkt  ,
    dBuchungsdatum       ,
    fBetrag              ,
    cWaehrungISO         ,
    cName                ,
    cKonto               ,
    cKontozusatz         ,
    cVerwendungszweck    ,
    kBenutzer            ,
    nBuchungstyp         ,
    nSichtbar,
cInterneKommentar
)
OUTPUT INSERTED.kZahlungsabgleichUmsatz, INSERTED.kZahlungsabgleichModul, INSERTED.cKontoIdentifikation, INSERTED.cTransaktionID
VALUES
{0}", string.Join("," + Environment.NewLine, updateSub.Select((u, i) => string.Format(@"(
@modul{0},
@knr{0},
@ta{0},
@abg{0},
@date{0},
@amout{0},
@cur{0},
@name{0},
@kto{0},
@ktoZusatz{0},
@vwz{0},
@kBenutzer{0},
@nBuchType{0},
@bSichtbar{0},
@cIntNote{0}
)", i))));

                // Fifteen parameters per item, named with the same index suffix as the VALUES
                // tuples; null text becomes an empty string, as in the update path.
                var parameters = updateSub
                    .SelectMany((u, i) => new IDbValue[]
                    {
                        DbValue.Create($"modul{i}", u.ModulInstanceId),
                        DbValue.Create($"knr{i}", u.KontoIdentifikation),
                        DbValue.Create($"ta{i}", u.TransaktionId),
                        DbValue.Create($"abg{i}", u.Abgleichszeitpunkt),
                        DbValue.Create($"date{i}", u.Buchungsdatum),
                        DbValue.Create($"amout{i}", u.Betrag),
                        DbValue.Create($"cur{i}", u.Waehrung),
                        DbValue.Create($"name{i}", u.Name ?? string.Empty),
                        DbValue.Create($"kto{i}", u.Konto ?? string.Empty),
                        DbValue.Create($"ktoZusatz{i}", u.Kontozusatz ?? string.Empty),
                        DbValue.Create($"vwz{i}", u.Verwendungszweck ?? string.Empty),
                        DbValue.Create($"kBenutzer{i}", u.kBenutzer),
                        DbValue.Create($"nBuchType{i}", u.Buchungstyp),
                        DbValue.Create($"bSichtbar{i}", u.Sichtbar),
                        DbValue.Create($"cIntNote{i}", u.InternerKommentar ?? string.Empty),
                    })
                    .ToArray();
                
                // Each returned row is matched back by module instance, account identification and
                // transaction id. First throws if no item matches, and the triple must be unique
                // within a chunk for every item to receive its own key.
                foreach (var item in connection.Query<cylatroZahlungsabgleichumsatz>(stmt, parameters))
                    updateSub.First(candidate => candidate.ModulInstanceId == item.kZahlungsabgleichModul && candidate.KontoIdentifikation == item.cKontoIdentifikation && candidate.TransaktionId == item.cTransaktionID).Id = item.kZahlungsabgleichUmsatz;
            }
        }
    }
}
