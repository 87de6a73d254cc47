using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Abrechnung.Core.Contracts;
using CYLATRO.Wawi.Abrechnung.Core.Contracts.Exceptions;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Auftrag;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Exceptions;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using melveFen.Classes.TorveTo;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abrechnung.Core
{
    /// <summary>
    /// The fulfiller's billings on FulfillmentNetwork.tAbrechnung, tAbrechnungPos and tAbrechnungEinzelnachweis
    /// (prireTec/sql/fulfillmentabrechnung.sql): their storage costs by the merchants' rules, their completion into an order,
    /// their deletion; values as parameters.
    /// </summary>
    public class BillingService : IBillingService
    {
        public void DeleteBilling(BillingKey billingKey)
        {
            DB.executeNonQuery(@"DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungPos IN (SELECT kAbrechnungPos FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung);
DELETE FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung;
DELETE FROM FulfillmentNetwork.tAbrechnung WHERE kAbrechnung = @kAbrechnung;", new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
        }

        /// <summary>
        /// Each billing's storage costs are charged anew by its merchant's storage cost rules (<see cref="Lagerkostenregeln"/>): the
        /// merchant's stock on the fulfiller's bins (its articles, tLiefArtikel), as it stands now, is held for each day of the
        /// billing's period. Each bin takes the rule that holds for it; a rule with a billing article becomes one position of
        /// that article at its net price (its tax is the order's to determine), the quantity reckoned as the rule says (pieces,
        /// the bins' cubic metres from their dimensions in cm, or bins, each per day; or bins), with one itemised entry for each
        /// article on a bin (the article, named by the bin, with its pieces).
        /// </summary>
        public void CalculateStorageCosts(IEnumerable<BillingKey> billingKeys)
        {
            foreach (BillingKey billingKey in billingKeys)
            {
                DataRow abrechnung = DB.getSingleDataRow("SELECT kFulfillmentLieferant, dAbrechnungVon, dAbrechnungBis FROM FulfillmentNetwork.tAbrechnung WHERE kAbrechnung = @kAbrechnung",
                    new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
                if (abrechnung == null)
                {
                    continue;
                }

                int kLieferant = Convert.ToInt32(abrechnung["kFulfillmentLieferant"]);
                int nTage = abrechnung.IsNull("dAbrechnungVon") || abrechnung.IsNull("dAbrechnungBis") ? 1
                    : Math.Max(1, (Convert.ToDateTime(abrechnung["dAbrechnungBis"]).Date - Convert.ToDateTime(abrechnung["dAbrechnungVon"]).Date).Days + 1);
                DB.executeNonQuery(@"DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungPos IN (SELECT kAbrechnungPos FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung AND kAbrechnungLagerplatz IS NOT NULL);
DELETE FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung AND kAbrechnungLagerplatz IS NOT NULL;", new pelriTix("@kAbrechnung", billingKey.kAbrechnung));

                List<LagerkostenRegelnDto> regeln = Lagerkostenregeln.Laden(kLieferant);
                var belegt = DB.getDataRows(@"SELECT tWarenLagerPlatzArtikel.kWarenLagerPlatz, tWarenLagerPlatz.cName AS cPlatz, tWarenLagerPlatz.kWarenLager,
                        ISNULL(tWarenLagerPlatz.kWarenLagerPlatzTyp, 0) AS kWarenLagerPlatzTyp,
                        ISNULL((SELECT TOP 1 kWMSLagerBereich FROM dbo.tWMSLagerBereichPlatz WHERE tWMSLagerBereichPlatz.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz), 0) AS kWMSLagerBereich,
                        ISNULL(tWarenLagerPlatz.fLaenge, 0) * ISNULL(tWarenLagerPlatz.fBreite, 0) * ISNULL(tWarenLagerPlatz.fHoehe, 0) / 1000000 AS fKubikmeter,
                        tWarenLagerPlatzArtikel.kArtikel, tWarenLagerPlatzArtikel.fAnzahl
                    FROM dbo.tWarenLagerPlatzArtikel
                    JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerPlatzArtikel.kWarenLagerPlatz
                    WHERE tWarenLagerPlatzArtikel.fAnzahl > 0
                        AND EXISTS (SELECT 1 FROM dbo.tLiefArtikel WHERE tLiefArtikel.tArtikel_kArtikel = tWarenLagerPlatzArtikel.kArtikel AND tLiefArtikel.tLieferant_kLieferant = @kLieferant)
                    ORDER BY tWarenLagerPlatz.cName, tWarenLagerPlatzArtikel.kArtikel", new pelriTix("@kLieferant", kLieferant))
                    .Rows.Cast<DataRow>()
                    .Select(zeile => new
                    {
                        Zeile = zeile,
                        Regel = Lagerkostenregeln.Finden(regeln, Convert.ToInt32(zeile["kWarenLager"]), Convert.ToInt32(zeile["kWMSLagerBereich"]),
                            Convert.ToInt32(zeile["kWarenLagerPlatzTyp"]), Convert.ToInt32(zeile["kWarenLagerPlatz"]))
                    })
                    .Where(platz => platz.Regel?.ArtikelKey != null);

                foreach (var regel in belegt.GroupBy(platz => platz.Regel, platz => platz.Zeile))
                {
                    var plaetze = regel.GroupBy(zeile => Convert.ToInt32(zeile["kWarenLagerPlatz"])).ToList();
                    decimal menge = regel.Key.LagerkostenBerechnung switch
                    {
                        1 => regel.Sum(zeile => Convert.ToDecimal(zeile["fAnzahl"])) * nTage,
                        2 => plaetze.Sum(platz => Convert.ToDecimal(platz.First()["fKubikmeter"])) * nTage,
                        3 => plaetze.Count * nTage,
                        4 => plaetze.Count,
                        _ => 0m
                    };
                    string cName = DB.getScalar("SELECT cName FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel AND kSprache = 1 AND kPlattform = 1",
                        new pelriTix("@kArtikel", regel.Key.ArtikelKey.kArtikel));
                    int kAbrechnungPos = Convert.ToInt32(DB.getScalar(@"INSERT INTO FulfillmentNetwork.tAbrechnungPos (kAbrechnung, kAbrechnungLagerplatz, kArtikel, cArtNr, cName, fAnzahl, fVkNetto)
VALUES (@kAbrechnung, @kAbrechnungLagerplatz, @kArtikel, @cArtNr, @cName, @fAnzahl, @fVkNetto); SELECT CAST(SCOPE_IDENTITY() AS INT);",
                        new pelriTix("@kAbrechnung", billingKey.kAbrechnung), new pelriTix("@kAbrechnungLagerplatz", (int)(regel.Key.RegelNr ?? 0)),
                        new pelriTix("@kArtikel", regel.Key.ArtikelKey.kArtikel), new pelriTix("@cArtNr", regel.Key.Artikelnummer ?? string.Empty),
                        new pelriTix("@cName", cName ?? string.Empty), new pelriTix("@fAnzahl", menge), new pelriTix("@fVkNetto", regel.Key.VkPreis ?? 0m)));
                    foreach (DataRow zeile in regel)
                    {
                        DB.executeNonQuery(@"INSERT INTO FulfillmentNetwork.tAbrechnungEinzelnachweis (kAbrechnungPos, nObjekt, kObjektPk, cName, fAnzahl, dErstellt)
VALUES (@kAbrechnungPos, @nObjekt, @kObjektPk, @cName, @fAnzahl, @dErstellt)", new pelriTix("@kAbrechnungPos", kAbrechnungPos),
                            new pelriTix("@nObjekt", (int)WorkflowObjectId.Artikel), new pelriTix("@kObjektPk", Convert.ToInt32(zeile["kArtikel"])),
                            new pelriTix("@cName", Convert.ToString(zeile["cPlatz"])), new pelriTix("@fAnzahl", Convert.ToDecimal(zeile["fAnzahl"])), new pelriTix("@dErstellt", DateTime.Now));
                    }
                }
            }
        }

        /// <summary>
        /// The billing's positions become a new order of its customer through the sales core's orders
        /// (<see cref="IVerkaufAuftragService"/>): the customer's billing address as billing and delivery address and its payment
        /// days, the merchant's (supplier's) standard company, the currency of the delivery country; an article position keeps
        /// the billing's quantity, net price, discount and note, the order determines its tax; a position without an article is
        /// a free one with the billing's tax rate. The billing keeps the order and its date. A billing that has its order, or
        /// none, is not completed.
        /// </summary>
        public CompleteBillingResult CompleteBilling(BillingKey billingKey, bool recalculateStorageCost)
        {
            if (recalculateStorageCost)
            {
                CalculateStorageCosts(new[] { billingKey });
            }

            DataRow abrechnung = DB.getSingleDataRow(@"SELECT tAbrechnung.kKunde, tAbrechnung.kBestellung, tKunde.cKundenNr, tKunde.kKundenGruppe,
                    tLieferant.nStandardFirma
                FROM FulfillmentNetwork.tAbrechnung
                JOIN dbo.tKunde ON tKunde.kKunde = tAbrechnung.kKunde
                LEFT JOIN dbo.tLieferant ON tLieferant.kLieferant = tAbrechnung.kFulfillmentLieferant
                WHERE tAbrechnung.kAbrechnung = @kAbrechnung", new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
            if (abrechnung == null || !abrechnung.IsNull("kBestellung"))
            {
                return new CompleteBillingResult { Success = false };
            }

            var auftragService = this.GetDependencyResolver().GetInstance<IVerkaufAuftragService>();
            IAuftragModel auftrag = auftragService.CreateModel(Auftragstyp.Auftrag);
            auftragService.ChangeKunde(auftrag, new KundeKey(Convert.ToInt32(abrechnung["kKunde"])), Convert.ToString(abrechnung["cKundenNr"]),
                new KundenGruppeKey(abrechnung.IsNull("kKundenGruppe") ? 0 : Convert.ToInt32(abrechnung["kKundenGruppe"])), true, true, true);
            string versandlandIso = auftrag.Lieferadresse.LandIso;
            try
            {
                auftragService.ChangeFirma(auftrag, new FirmaKey(abrechnung.IsNull("nStandardFirma") ? 0 : Convert.ToInt32(abrechnung["nStandardFirma"])), versandlandIso,
                    SteuernNeuBerechnenType.KeinNeubestimmen);
            }
            catch (WaehrungMissingException)
            {
                throw new BillingCurrencyMappingNotFoundException(versandlandIso);
            }

            foreach (DataRow position in DB.getDataRows("SELECT kArtikel, cArtNr, cName, cEinheit, cHinweis, fAnzahl, fVkNetto, fMwSt, fRabatt FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung ORDER BY kAbrechnungPos",
                         new pelriTix("@kAbrechnung", billingKey.kAbrechnung)).Rows)
            {
                int kArtikel = position.IsNull("kArtikel") ? 0 : Convert.ToInt32(position["kArtikel"]);
                decimal menge = Convert.ToDecimal(position["fAnzahl"]);
                IAuftragPositionModel neu = (kArtikel > 0
                    ? auftragService.AddPosition(auftrag, new CreatePositionDto(new ArtikelKey(kArtikel), menge, MengeAnpassen.Nein, Positionstyp.Artikel), Convert.ToString(position["cName"]))
                    : auftragService.AddPosition(auftrag, Positionstyp.Freiposition, Convert.ToString(position["cName"]))).AuftragPositionModel;
                if (kArtikel <= 0)
                {
                    neu.Artikelnummer = Convert.ToString(position["cArtNr"]);
                    neu.Einheit = Convert.ToString(position["cEinheit"]);
                    neu.MwSt = Convert.ToDecimal(position["fMwSt"]);
                }

                neu.Menge = menge;
                neu.VkPreisNetto = Convert.ToDecimal(position["fVkNetto"]);
                neu.Rabatt = Convert.ToDecimal(position["fRabatt"]);
                neu.Hinweis = Convert.ToString(position["cHinweis"]);
            }

            VerkaufAuftragKey auftragKey = auftragService.Save(auftrag, true);
            DB.executeNonQuery("UPDATE FulfillmentNetwork.tAbrechnung SET kBestellung = @kBestellung, dAuftragErstellt = @dAuftragErstellt WHERE kAbrechnung = @kAbrechnung",
                new pelriTix("@kBestellung", auftragKey.kAuftrag), new pelriTix("@dAuftragErstellt", DateTime.Now), new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
            return new CompleteBillingResult
            {
                Success = true,
                OrderNumber = DB.getScalar("SELECT cAuftragsNr FROM Verkauf.tAuftrag WHERE kAuftrag = @kAuftrag", new pelriTix("@kAuftrag", auftragKey.kAuftrag))
            };
        }

        public BillingOrder DeleteBillingOrder(BillingKey billingKey)
        {
            DataRow abrechnung = DB.getSingleDataRow(@"SELECT tAbrechnung.kBestellung, tBestellung.cBestellNr,
                    (SELECT TOP 1 tRechnung.kRechnung FROM dbo.tRechnung WHERE tRechnung.tBestellung_kBestellung = tAbrechnung.kBestellung) AS kRechnung
                FROM FulfillmentNetwork.tAbrechnung
                LEFT JOIN dbo.tBestellung ON tBestellung.kBestellung = tAbrechnung.kBestellung
                WHERE tAbrechnung.kAbrechnung = @kAbrechnung", new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
            var billingOrder = new BillingOrder { RechnungKey = new RechnungKey() };
            if (abrechnung == null || abrechnung.IsNull("kBestellung"))
            {
                return billingOrder;
            }

            billingOrder.BestellNr = abrechnung.IsNull("cBestellNr") ? string.Empty : abrechnung["cBestellNr"].ToString();
            // An invoiced order stays, and so does the billing's link to it.
            if (!abrechnung.IsNull("kRechnung"))
            {
                billingOrder.RechnungKey = new RechnungKey(System.Convert.ToInt32(abrechnung["kRechnung"]));
                return billingOrder;
            }

            StoredProcedures.spBestellungLoeschen(null, System.Convert.ToInt32(abrechnung["kBestellung"]));
            DB.executeNonQuery("UPDATE FulfillmentNetwork.tAbrechnung SET kBestellung = NULL, dAuftragErstellt = NULL WHERE kAbrechnung = @kAbrechnung",
                new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
            return billingOrder;
        }

        public void DeleteBillingPos(List<AbrechnungPositionKey> positionKeys)
        {
            foreach (var positionKey in positionKeys)
            {
                DB.executeNonQuery(@"DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungPos = @kAbrechnungPos;
DELETE FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnungPos = @kAbrechnungPos;", new pelriTix("@kAbrechnungPos", positionKey.kAbrechnungPosition));
            }
        }

        public void DeleteBillingPosItemized(List<AbrechnungEinzelnachweisKey> einzelnachweisKeys)
        {
            foreach (var einzelnachweisKey in einzelnachweisKeys)
            {
                DB.executeNonQuery("DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungEinzelnachweis = @kAbrechnungEinzelnachweis",
                    new pelriTix("@kAbrechnungEinzelnachweis", einzelnachweisKey.kAbrechnungEinzelnachweis));
            }
        }
    }
}
