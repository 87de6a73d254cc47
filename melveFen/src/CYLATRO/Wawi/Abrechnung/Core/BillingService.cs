/*
 * Keeps the fulfiller's billings in the database through direct SQL on three nested tables: a
 * billing (tAbrechnung) holds positions (tAbrechnungPos), and each position holds itemised entries
 * (tAbrechnungEinzelnachweis) that point to the object behind it. Positions come from two sources.
 * CalculateStorageCosts rebuilds the storage-cost positions, which are marked by a non-null
 * kAbrechnungLagerplatz, and AddBillingPos appends positions collected by a workflow.
 * CompleteBilling can first recalculate storage costs, then turns the positions into a sales order
 * and records that order on the billing; DeleteBillingOrder removes that order again unless it has
 * an invoice. Each delete of a position removes its itemised entries first.
 */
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
            // Entries are found only through their positions' kAbrechnung, so they must be deleted
            // before the positions that lead to them, and positions before the billing. A key that
            // matches nothing deletes no rows.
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
                // A key whose billing is missing is skipped, and the other billings are still
                // handled.
                if (abrechnung == null)
                {
                    continue;
                }

                int kLieferant = Convert.ToInt32(abrechnung["kFulfillmentLieferant"]);
                // The period counts both ends by calendar day, with times cut off by .Date: the
                // 1st to the 31st gives 30 + 1 = 31 days. A missing start or end counts as one
                // day, and so does an end before the start, through Math.Max.
                int nTage = abrechnung.IsNull("dAbrechnungVon") || abrechnung.IsNull("dAbrechnungBis") ? 1
                    : Math.Max(1, (Convert.ToDateTime(abrechnung["dAbrechnungBis"]).Date - Convert.ToDateTime(abrechnung["dAbrechnungVon"]).Date).Days + 1);
                // Only storage-cost positions (kAbrechnungLagerplatz set) and their entries are
                // removed before being written anew. Running this twice therefore does not double
                // them, and positions from AddBillingPos stay.
                DB.executeNonQuery(@"DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungPos IN (SELECT kAbrechnungPos FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung AND kAbrechnungLagerplatz IS NOT NULL);
DELETE FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung AND kAbrechnungLagerplatz IS NOT NULL;", new pelriTix("@kAbrechnung", billingKey.kAbrechnung));

                // The merchant's rules are loaded once per billing and matched to each bin row
                // below.
                List<LagerkostenRegelnDto> regeln = Lagerkostenregeln.Laden(kLieferant);
                // Reads one row per bin and article for each positive quantity of an article that
                // this merchant supplies (tLiefArtikel). Each row carries the bin's warehouse, its
                // type (0 when unset) and one WMS area (TOP 1, 0 when none). fKubikmeter turns the
                // cm dimensions into m³: 100 × 50 × 40 = 200000 / 1000000 = 0.2, and a missing
                // dimension gives 0. Rows with no matching rule, or a rule without a billing
                // article, are dropped.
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

                // Rows are grouped by the rule they matched, under the rule type's equality, so
                // each rule yields one position.
                foreach (var regel in belegt.GroupBy(platz => platz.Regel, platz => platz.Zeile))
                {
                    // A bin holding several articles appears in several rows; grouping by bin
                    // counts it once for the volume and bin methods.
                    var plaetze = regel.GroupBy(zeile => Convert.ToInt32(zeile["kWarenLagerPlatz"])).ToList();
                    // For a 31-day period: method 1 sums pieces, 12 + 8 = 20, giving 620; method 2
                    // sums each bin's m³ once, 0.2 + 0.3 = 0.5, giving 15.5; method 3 counts bins,
                    // 2, giving 62; method 4 gives 2 without days. Any other value gives quantity
                    // 0 but still writes a position.
                    decimal menge = regel.Key.LagerkostenBerechnung switch
                    {
                        1 => regel.Sum(zeile => Convert.ToDecimal(zeile["fAnzahl"])) * nTage,
                        2 => plaetze.Sum(platz => Convert.ToDecimal(platz.First()["fKubikmeter"])) * nTage,
                        3 => plaetze.Count * nTage,
                        4 => plaetze.Count,
                        _ => 0m
                    };
                    // The position's name is the billing article's name in language 1 on platform
                    // 1; a missing name is written as an empty string.
                    string cName = DB.getScalar("SELECT cName FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel AND kSprache = 1 AND kPlattform = 1",
                        new pelriTix("@kArtikel", regel.Key.ArtikelKey.kArtikel));
                    // The new position's key is read back with SCOPE_IDENTITY in the same batch so
                    // the entries below can point to it. kAbrechnungLagerplatz takes the rule's
                    // number, or 0, which marks the position for the next recalculation's delete.
                    // The price is the rule's net price, or 0.
                    int kAbrechnungPos = Convert.ToInt32(DB.getScalar(@"INSERT INTO FulfillmentNetwork.tAbrechnungPos (kAbrechnung, kAbrechnungLagerplatz, kArtikel, cArtNr, cName, fAnzahl, fVkNetto)
VALUES (@kAbrechnung, @kAbrechnungLagerplatz, @kArtikel, @cArtNr, @cName, @fAnzahl, @fVkNetto); SELECT CAST(SCOPE_IDENTITY() AS INT);",
                        new pelriTix("@kAbrechnung", billingKey.kAbrechnung), new pelriTix("@kAbrechnungLagerplatz", (int)(regel.Key.RegelNr ?? 0)),
                        new pelriTix("@kArtikel", regel.Key.ArtikelKey.kArtikel), new pelriTix("@cArtNr", regel.Key.Artikelnummer ?? string.Empty),
                        new pelriTix("@cName", cName ?? string.Empty), new pelriTix("@fAnzahl", menge), new pelriTix("@fVkNetto", regel.Key.VkPreis ?? 0m)));
                    // One entry per bin and article row of this rule, with that row's pieces not
                    // multiplied by the days, so the entries show stock rather than the charged
                    // quantity.
                    foreach (DataRow zeile in regel)
                    {
                        // The entry's object is the article, and its time stamp is the local time
                        // of this run.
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
            // The storage positions are rebuilt before the billing is checked. This happens even
            // when the billing already has an order and is then not completed.
            if (recalculateStorageCost)
            {
                CalculateStorageCosts(new[] { billingKey });
            }

            // The inner join makes a billing whose customer row is missing read as no billing. A
            // missing supplier leaves nStandardFirma null, which becomes company key 0 below.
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

            // The order is built in memory through the service and is written only by Save below.
            var auftragService = this.GetDependencyResolver().GetInstance<IVerkaufAuftragService>();
            IAuftragModel auftrag = auftragService.CreateModel(Auftragstyp.Auftrag);
            auftragService.ChangeKunde(auftrag, new KundeKey(Convert.ToInt32(abrechnung["kKunde"])), Convert.ToString(abrechnung["cKundenNr"]),
                new KundenGruppeKey(abrechnung.IsNull("kKundenGruppe") ? 0 : Convert.ToInt32(abrechnung["kKundenGruppe"])), true, true, true);
            // The delivery country is read after ChangeKunde, because that call is what fills the
            // order's delivery address.
            string versandlandIso = auftrag.Lieferadresse.LandIso;
            try
            {
                // The company is set without re-determining taxes. When the service finds no
                // currency for the delivery country, its exception is turned into the billing's
                // own exception naming that country.
                auftragService.ChangeFirma(auftrag, new FirmaKey(abrechnung.IsNull("nStandardFirma") ? 0 : Convert.ToInt32(abrechnung["nStandardFirma"])), versandlandIso,
                    SteuernNeuBerechnenType.KeinNeubestimmen);
            }
            catch (WaehrungMissingException)
            {
                throw new BillingCurrencyMappingNotFoundException(versandlandIso);
            }

            // Positions are taken in the order they were inserted, so the order lists them as the
            // billing does.
            foreach (DataRow position in DB.getDataRows("SELECT kArtikel, cArtNr, cName, cEinheit, cHinweis, fAnzahl, fVkNetto, fMwSt, fRabatt FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnung = @kAbrechnung ORDER BY kAbrechnungPos",
                         new pelriTix("@kAbrechnung", billingKey.kAbrechnung)).Rows)
            {
                // A null or non-positive article key makes a free position.
                int kArtikel = position.IsNull("kArtikel") ? 0 : Convert.ToInt32(position["kArtikel"]);
                decimal menge = Convert.ToDecimal(position["fAnzahl"]);
                // An article position is created from the article with the billing's quantity and
                // MengeAnpassen.Nein. A free position gets only its type and name, so its number,
                // unit and tax rate are copied in next.
                IAuftragPositionModel neu = (kArtikel > 0
                    ? auftragService.AddPosition(auftrag, new CreatePositionDto(new ArtikelKey(kArtikel), menge, MengeAnpassen.Nein, Positionstyp.Artikel), Convert.ToString(position["cName"]))
                    : auftragService.AddPosition(auftrag, Positionstyp.Freiposition, Convert.ToString(position["cName"]))).AuftragPositionModel;
                if (kArtikel <= 0)
                {
                    neu.Artikelnummer = Convert.ToString(position["cArtNr"]);
                    neu.Einheit = Convert.ToString(position["cEinheit"]);
                    neu.MwSt = Convert.ToDecimal(position["fMwSt"]);
                }

                // These four values are set on both kinds after creation, so the billing's values
                // replace any the service derived from the article.
                neu.Menge = menge;
                neu.VkPreisNetto = Convert.ToDecimal(position["fVkNetto"]);
                neu.Rabatt = Convert.ToDecimal(position["fRabatt"]);
                neu.Hinweis = Convert.ToString(position["cHinweis"]);
            }

            // The billing gets the order key and completion time only after the save succeeds. A
            // failing save leaves the billing without an order, so it can be completed again.
            VerkaufAuftragKey auftragKey = auftragService.Save(auftrag, true);
            DB.executeNonQuery("UPDATE FulfillmentNetwork.tAbrechnung SET kBestellung = @kBestellung, dAuftragErstellt = @dAuftragErstellt WHERE kAbrechnung = @kAbrechnung",
                new pelriTix("@kBestellung", auftragKey.kAuftrag), new pelriTix("@dAuftragErstellt", DateTime.Now), new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
            // The order number is read back from Verkauf.tAuftrag after the save.
            return new CompleteBillingResult
            {
                Success = true,
                OrderNumber = DB.getScalar("SELECT cAuftragsNr FROM Verkauf.tAuftrag WHERE kAuftrag = @kAuftrag", new pelriTix("@kAuftrag", auftragKey.kAuftrag))
            };
        }

        /// <summary>
        /// Returns the order number and, when one exists, the invoice that prevents deleting the
        /// order.
        /// </summary>
        public BillingOrder DeleteBillingOrder(BillingKey billingKey)
        {
            // Reads the billing's order, its number and one invoice of that order, if any (TOP 1).
            DataRow abrechnung = DB.getSingleDataRow(@"SELECT tAbrechnung.kBestellung, tBestellung.cBestellNr,
                    (SELECT TOP 1 tRechnung.kRechnung FROM dbo.tRechnung WHERE tRechnung.tBestellung_kBestellung = tAbrechnung.kBestellung) AS kRechnung
                FROM FulfillmentNetwork.tAbrechnung
                LEFT JOIN dbo.tBestellung ON tBestellung.kBestellung = tAbrechnung.kBestellung
                WHERE tAbrechnung.kAbrechnung = @kAbrechnung", new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
            // The empty invoice key is what the caller gets when there is no order or no invoice.
            var billingOrder = new BillingOrder { RechnungKey = new RechnungKey() };
            if (abrechnung == null || abrechnung.IsNull("kBestellung"))
            {
                return billingOrder;
            }

            // A billing whose order row is gone reports an empty number.
            billingOrder.BestellNr = abrechnung.IsNull("cBestellNr") ? string.Empty : abrechnung["cBestellNr"].ToString();
            // An invoiced order stays, and so does the billing's link to it.
            if (!abrechnung.IsNull("kRechnung"))
            {
                billingOrder.RechnungKey = new RechnungKey(System.Convert.ToInt32(abrechnung["kRechnung"]));
                return billingOrder;
            }

            // The stored procedure deletes the order; only then are the billing's link and
            // completion time cleared, which lets CompleteBilling build a new order for it.
            StoredProcedures.spBestellungLoeschen(null, System.Convert.ToInt32(abrechnung["kBestellung"]));
            DB.executeNonQuery("UPDATE FulfillmentNetwork.tAbrechnung SET kBestellung = NULL, dAuftragErstellt = NULL WHERE kAbrechnung = @kAbrechnung",
                new pelriTix("@kAbrechnung", billingKey.kAbrechnung));
            return billingOrder;
        }

        public void DeleteBillingPos(List<AbrechnungPositionKey> positionKeys)
        {
            foreach (var positionKey in positionKeys)
            {
                // Each key gets its own batch, entries before the position; keys that match
                // nothing delete nothing.
                DB.executeNonQuery(@"DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungPos = @kAbrechnungPos;
DELETE FROM FulfillmentNetwork.tAbrechnungPos WHERE kAbrechnungPos = @kAbrechnungPos;", new pelriTix("@kAbrechnungPos", positionKey.kAbrechnungPosition));
            }
        }

        public void DeleteBillingPosItemized(List<AbrechnungEinzelnachweisKey> einzelnachweisKeys)
        {
            foreach (var einzelnachweisKey in einzelnachweisKeys)
            {
                // Only the entry goes; its position and that position's quantity stay as they are.
                DB.executeNonQuery("DELETE FROM FulfillmentNetwork.tAbrechnungEinzelnachweis WHERE kAbrechnungEinzelnachweis = @kAbrechnungEinzelnachweis",
                    new pelriTix("@kAbrechnungEinzelnachweis", einzelnachweisKey.kAbrechnungEinzelnachweis));
            }
        }

        /// <summary>
        /// What a workflow collected on the object goes into the active billing (nAktiveAbrechnung = 1) of the object's fulfilment
        /// customer: each article added, with its quantity, its number and name and the object's manual net price, else the
        /// article's; or the free position with its name, quantity, net price and tax rate; each with the object's note and the
        /// object as its itemised entry. A customer without an active billing is an error. The user's company (<paramref name="firmaKey"/>)
        /// names no column of the billing: it is not read.
        /// </summary>
        public void AddBillingPos(IDispatchableBillingObjekt billingObjekt, FirmaKey firmaKey)
        {
            // The billing is chosen through the object's fulfilment customer, not through any key
            // passed in.
            int kKunde = billingObjekt.GetFulfillmentKundeInfo().Kunde.kKunde;
            // With several active billings, the customer's newest key wins (ORDER BY kAbrechnung
            // DESC). When no row is found, the null-conditional yields null.
            object kAbrechnung = DB.getSingleDataRow("SELECT TOP 1 kAbrechnung FROM FulfillmentNetwork.tAbrechnung WHERE kKunde = @kKunde AND nAktiveAbrechnung = 1 ORDER BY kAbrechnung DESC",
                new pelriTix("@kKunde", kKunde))?["kAbrechnung"];
            if (kAbrechnung == null)
            {
                throw new InvalidOperationException($"Der Kunde {kKunde} hat keine aktive Abrechnung.");
            }

            // Positions are gathered first and written afterwards; a null article key marks a free
            // position.
            var positionen = new List<(int? kArtikel, string cArtNr, string cName, decimal fAnzahl, decimal fVkNetto, decimal fMwSt)>();
            if (billingObjekt.HinzufuegeModus == HinzufuegeModus.artikel)
            {
                // Each article comes with its quantity as a double, converted to decimal below; a
                // null dictionary adds nothing.
                foreach (KeyValuePair<ArtikelKey, double> artikel in billingObjekt.ArtikelKeys ?? new Dictionary<ArtikelKey, double>())
                {
                    DataRow zeile = DB.getSingleDataRow(@"SELECT tArtikel.cArtNr, tArtikel.fVKNetto, tArtikelBeschreibung.cName FROM dbo.tArtikel
                        LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = 1 AND tArtikelBeschreibung.kPlattform = 1
                        WHERE tArtikel.kArtikel = @kArtikel", new pelriTix("@kArtikel", artikel.Key.kArtikel));
                    // The object's net price is used when it was set manually, and also when the
                    // article row or its price is missing; otherwise the article's fVKNetto is
                    // used.
                    decimal fVkNetto = billingObjekt.PreisNettoManuell || zeile == null || zeile.IsNull("fVKNetto") ? billingObjekt.PreisNetto : Convert.ToDecimal(zeile["fVKNetto"]);
                    // A missing row or a NULL number or name becomes an empty string. The tax rate
                    // is the object's only when set manually, else 0.
                    positionen.Add((artikel.Key.kArtikel, zeile?["cArtNr"] as string ?? string.Empty, zeile?["cName"] as string ?? string.Empty,
                        (decimal)artikel.Value, fVkNetto, billingObjekt.MwstManuell ? billingObjekt.PreisMwst : 0m));
                }
            }
            else if (!string.IsNullOrEmpty(billingObjekt.FreipositionBezeichnung))
            {
                // Outside article mode, a free position is added only when it has a name;
                // otherwise nothing is written and no error is raised.
                positionen.Add((null, string.Empty, billingObjekt.FreipositionBezeichnung, (decimal)billingObjekt.MengeFreipositionen, billingObjekt.PreisNetto, billingObjekt.PreisMwst));
            }

            // Each gathered position becomes one billing position plus one entry pointing to the
            // workflow object (its type and BrowsePK), with the same name, note and quantity.
            foreach (var position in positionen)
            {
                // kArtikel goes as DBNull for a free position. kAbrechnungLagerplatz stays unset,
                // so storage-cost recalculation does not delete these positions.
                int kAbrechnungPos = Convert.ToInt32(DB.getScalar(@"INSERT INTO FulfillmentNetwork.tAbrechnungPos (kAbrechnung, kArtikel, cArtNr, cName, cHinweis, fAnzahl, fVkNetto, fMwSt)
VALUES (@kAbrechnung, @kArtikel, @cArtNr, @cName, @cHinweis, @fAnzahl, @fVkNetto, @fMwSt); SELECT CAST(SCOPE_IDENTITY() AS INT);",
                    new pelriTix("@kAbrechnung", kAbrechnung), new pelriTix("@kArtikel", (object)position.kArtikel ?? DBNull.Value),
                    new pelriTix("@cArtNr", position.cArtNr), new pelriTix("@cName", position.cName), new pelriTix("@cHinweis", billingObjekt.Hinweis ?? string.Empty),
                    new pelriTix("@fAnzahl", position.fAnzahl), new pelriTix("@fVkNetto", position.fVkNetto), new pelriTix("@fMwSt", position.fMwSt)));
                // The entry's time is the local time of this call.
                DB.executeNonQuery(@"INSERT INTO FulfillmentNetwork.tAbrechnungEinzelnachweis (kAbrechnungPos, nObjekt, kObjektPk, cName, cHinweis, fAnzahl, dErstellt)
VALUES (@kAbrechnungPos, @nObjekt, @kObjektPk, @cName, @cHinweis, @fAnzahl, @dErstellt)", new pelriTix("@kAbrechnungPos", kAbrechnungPos),
                    new pelriTix("@nObjekt", (int)billingObjekt.WorkflowObjectId), new pelriTix("@kObjektPk", billingObjekt.BrowsePK),
                    new pelriTix("@cName", position.cName), new pelriTix("@cHinweis", billingObjekt.Hinweis ?? string.Empty),
                    new pelriTix("@fAnzahl", position.fAnzahl), new pelriTix("@dErstellt", DateTime.Now));
            }
        }
    }
}
