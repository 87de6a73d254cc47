using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Rechnung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;
using melveFen.Classes.solsaTecEx;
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
