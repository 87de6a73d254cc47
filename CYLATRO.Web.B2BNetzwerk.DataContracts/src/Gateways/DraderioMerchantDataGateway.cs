/*
 * Connects the merchant's Wawi database to the fulfillment network. It keeps
 * FulfillmentNetwork.tWarenlager rows that pair dbo.tWarenLager keys with network warehouse ids,
 * and it books stock that fulfillers report by adding receipt rows or consuming them. It also
 * reads orders and supplier orders for upload and writes status, outbound numbers and errors back
 * into FulfillmentNetwork.tFulfillmentAuftrag. Two shared WHERE fragments define the pending work:
 * articles without cJfpid, and supplier orders without a tInboundRef row. The Any… methods count
 * that work, the Get… methods fetch it, and the Update… methods write keys or refs back so the
 * items leave the set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Exceptions;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways
{
    /// <summary>
    /// The merchant's side in the Wawi database: the fulfillers' warehouses (dbo.tWarenLager, their ids in
    /// FulfillmentNetwork.tWarenlager) and the stock booked there, the orders sent to them
    /// (FulfillmentNetwork.tFulfillmentAuftrag), the articles of network suppliers and the supplier orders into a
    /// fulfillment warehouse.
    /// </summary>
    public class DraderioMerchantDataGateway : DraderioDataGatewayBase, IDraderioMerchantDataGateway
    {
        /// <summary>
        /// Written as cKommentar on every receipt and issue row that AdjustStock books, so those
        /// movements can be told apart from other stock bookings.
        /// </summary>
        private const string Bestandsabgleich = "Bestandsabgleich CYLATRO-Fulfillment Network";

        /// <summary>Articles of a network supplier that have no network id yet; the caller adds the columns.</summary>
        private const string UnbekannteArtikelWhere = @"FROM dbo.tArtikel AS a
JOIN dbo.tLiefArtikel AS la ON la.tArtikel_kArtikel = a.kArtikel
JOIN dbo.tLieferant AS l ON l.kLieferant = la.tLieferant_kLieferant AND l.nCylatroFulfillment = 1
WHERE ISNULL(a.cJfpid, N'') = N'' AND a.cLagerAktiv = N'Y'";

        /// <summary>Supplier orders into a fulfillment warehouse that the network has not received yet.</summary>
        private const string OffeneZulaeufeWhere = @"FROM dbo.tLieferantenBestellung AS b
JOIN FulfillmentNetwork.tWarenlager AS w ON w.kWarenLager = b.kLager
JOIN dbo.tLieferant AS l ON l.kLieferant = b.kLieferant
LEFT JOIN FulfillmentNetwork.tInboundRef AS r ON r.kLieferantenBestellung = b.kLieferantenBestellung
WHERE r.kLieferantenBestellung IS NULL AND b.nStatus < 5";

        /// <summary>
        /// Hands a null connection factory on to the base constructor.
        /// </summary>
        public DraderioMerchantDataGateway()
            : this(null)
        {
        }

        public DraderioMerchantDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// Looks the warehouse up by network id first, so repeated calls with the same
        /// FulfillmentWarehouseId return the existing kWarenLager and insert nothing. A warehouse
        /// that already exists keeps its stored name, address and contact; they are not
        /// overwritten. Only a new warehouse gets a dbo.tWarenLager row, active and owned by
        /// kFirma, followed by its mapping row under the new identity.
        /// </summary>
        public FulfillmentWarehouseDto CreateFulfillmentWarehouse(FulfillmentWarehouseDto fulfillmentWarehouseDto, int kBenutzer, int kFirma)
        {
            var kWarenLager = Run(db => db.ExecuteScalar<int>(@"DECLARE @kWarenLager INT = (SELECT kWarenLager FROM FulfillmentNetwork.tWarenlager WHERE cJfwid = @cJfwid);
IF @kWarenLager IS NULL
BEGIN
    INSERT INTO dbo.tWarenLager (cName, cKuerzel, cStrasse, cPLZ, cOrt, cBundesland, cAnsprechpartnerAbteilung, cAnsprechpartnerAnrede,
        cAnsprechpartnerVorname, cAnsprechpartnerName, cAnsprechpartnerTel, cAnsprechpartnerFax, cAnsprechpartnerEMail, kFirma, nAktiv)
    VALUES (@cName, @cKuerzel, @cStrasse, @cPLZ, @cOrt, @cBundesland, @cAbteilung, @cAnrede, @cVorname, @cNachname, @cTel, @cFax, @cEMail, @kFirma, 1);
    SET @kWarenLager = SCOPE_IDENTITY();
    INSERT INTO FulfillmentNetwork.tWarenlager (kWarenLager, cJfwid) VALUES (@kWarenLager, @cJfwid);
END
SELECT @kWarenLager;", new
            {
                cJfwid = fulfillmentWarehouseDto.FulfillmentWarehouseId,
                cName = fulfillmentWarehouseDto.Name,
                cKuerzel = fulfillmentWarehouseDto.ShortName,
                cStrasse = fulfillmentWarehouseDto.Street,
                cPLZ = fulfillmentWarehouseDto.ZipCode,
                cOrt = fulfillmentWarehouseDto.City,
                cBundesland = fulfillmentWarehouseDto.State,
                cAbteilung = fulfillmentWarehouseDto.ContactDepartment,
                cAnrede = fulfillmentWarehouseDto.ContactSalutation,
                cVorname = fulfillmentWarehouseDto.ContactFirstname,
                cNachname = fulfillmentWarehouseDto.ContactLastname,
                cTel = fulfillmentWarehouseDto.ContactPhone,
                cFax = fulfillmentWarehouseDto.ContactFax,
                cEMail = fulfillmentWarehouseDto.ContactEMail,
                kFirma
            }));
            // The same DTO instance is returned with its key set, whether the warehouse was found
            // or created.
            fulfillmentWarehouseDto.WarehouseKey = new WarehouseKey(kWarenLager);
            return fulfillmentWarehouseDto;
        }

        public void UpdateFulfillmentOrderDelivered(int kLieferschein, List<Serialnumber> noteSerialnumbers)
        {
            Run(db =>
            {
                // Every fulfillment order row for this delivery note gets status 2, not just one.
                db.ExecuteNonQuery("UPDATE FulfillmentNetwork.tFulfillmentAuftrag SET nStatus = 2 WHERE kLieferschein = @kLieferschein",
                    new { kLieferschein });
                // A null serial number list is treated as empty, so only the status update runs.
                foreach (var serialnumber in noteSerialnumbers ?? new List<Serialnumber>())
                {
                    // Each serial number becomes its own row keyed by delivery note and article
                    // network id. Nothing checks for duplicates, so sending the same list twice
                    // stores it twice.
                    db.ExecuteNonQuery("INSERT INTO FulfillmentNetwork.tSeriennummer (kLieferschein, cJfpid, cSeriennummer) VALUES (@kLieferschein, @cJfpid, @cSeriennummer)",
                        new { kLieferschein, cJfpid = serialnumber.Jfpid, cSeriennummer = serialnumber.Number });
                }
            });
        }

        public List<DeliveryNoteDto> GetDeliveryNotesFromTask(string body)
        {
            // Only deserializes the body; nothing touches the database.
            return ConvertBodyToObject<List<DeliveryNoteDto>>(body);
        }

        /// <summary>
        /// The body holds the stock changes of the fulfiller; the stock to set is the last total per article and
        /// warehouse (<see cref="AdjustStock"/> books it).
        /// </summary>
        public List<CurrentStockLevel> UpdateStock(string bodyAsJson, int kBenutzer, Guid sessionId)
        {
            // Grouping by article and warehouse and taking the entry with the latest Timestamp
            // keeps one level per pair. Example: entries for the same pair at t1 with total 10 and
            // at t2 with total 7 give StockLevel 7. The result is not written to the database.
            return ConvertBodyToObject<List<StockHistoryDto>>(bodyAsJson)
                .GroupBy(h => new { h.Jfpid, h.Jfwid })
                .Select(g => g.OrderBy(h => h.Timestamp).Last())
                .Select(h => new CurrentStockLevel
                {
                    Jfpid = h.Jfpid,
                    WarehouseId = h.Jfwid,
                    StockLevel = h.TotalStockLevel,
                    ReservedStockLevel = h.ReservedStock,
                    MerchantId = h.FulfillmentSupplierId
                }).ToList();
        }

        /// <summary>
        /// Books each article in its fulfillment warehouse up or down to the given stock; returns the levels whose
        /// article or warehouse is not known here.
        /// </summary>
        public List<CurrentStockLevel> AdjustStock(List<CurrentStockLevel> currentStockLevels, int benutzerPk, Guid sessionId)
        {
            // For each level, one batch finds the article, the warehouse and that warehouse's
            // lowest storage place. It selects 0 when the article is unknown or the warehouse has
            // no storage place, which includes an unknown warehouse. The Where keeps exactly those
            // 0 results, so the returned list holds the levels that could not be booked. The Where
            // runs inside the lambda and ToList forces it there, so every query executes during
            // the Run call.
            return Run(db => currentStockLevels.Where(level => db.ExecuteScalar<int>(@"DECLARE @kArtikel INT = (SELECT TOP 1 kArtikel FROM dbo.tArtikel WHERE cJfpid = @cJfpid);
DECLARE @kWarenLager INT = (SELECT kWarenLager FROM FulfillmentNetwork.tWarenlager WHERE cJfwid = @cJfwid);
DECLARE @kWarenLagerPlatz INT = (SELECT TOP 1 kWarenLagerPlatz FROM dbo.tWarenLagerPlatz WHERE kWarenLager = @kWarenLager ORDER BY kWarenLagerPlatz);
IF @kArtikel IS NULL OR @kWarenLagerPlatz IS NULL
BEGIN
    SELECT 0;
    RETURN;
END
DECLARE @fDiff DECIMAL(25,13) = @fZiel - ISNULL((SELECT fBestand FROM dbo.vLagerbestandProLager WHERE kArtikel = @kArtikel AND kWarenlager = @kWarenLager), 0);
DECLARE @kEingang INT, @fMenge DECIMAL(25,13);
IF @fDiff > 0
    INSERT INTO dbo.tWarenLagerEingang (kArtikel, kWarenLagerPlatz, fAnzahl, fAnzahlAktuell, cKommentar, kBenutzer, dErstellt)
    VALUES (@kArtikel, @kWarenLagerPlatz, @fDiff, @fDiff, @cKommentar, @kBenutzer, GETDATE());
WHILE @fDiff < 0
BEGIN
    SET @kEingang = NULL;
    SELECT TOP 1 @kEingang = e.kWarenLagerEingang, @fMenge = CASE WHEN e.fAnzahlAktuell < -@fDiff THEN e.fAnzahlAktuell ELSE -@fDiff END
    FROM dbo.tWarenLagerEingang AS e JOIN dbo.tWarenLagerPlatz AS p ON p.kWarenLagerPlatz = e.kWarenLagerPlatz
    WHERE e.kArtikel = @kArtikel AND p.kWarenLager = @kWarenLager AND e.fAnzahlAktuell > 0 ORDER BY e.dErstellt;
    IF @kEingang IS NULL BREAK;
    UPDATE dbo.tWarenLagerEingang SET fAnzahlAktuell = fAnzahlAktuell - @fMenge WHERE kWarenLagerEingang = @kEingang;
    INSERT INTO dbo.tWarenLagerAusgang (kWarenLagerEingang, kArtikel, kWarenLagerPlatz, fAnzahl, cKommentar, kBuchungsart, kBenutzer, dErstellt)
    SELECT kWarenLagerEingang, kArtikel, kWarenLagerPlatz, @fMenge, @cKommentar, 0, @kBenutzer, GETDATE() FROM dbo.tWarenLagerEingang WHERE kWarenLagerEingang = @kEingang;
    SET @fDiff = @fDiff + @fMenge;
END
SELECT 1;", new
            {
                cJfpid = level.Jfpid,
                cJfwid = level.WarehouseId,
                fZiel = level.StockLevel,
                cKommentar = Bestandsabgleich,
                kBenutzer = benutzerPk
            }) == 0).ToList());
        }

        /// <summary>
        /// The subquery picks the first top articles by kArtikel from the pending set. The outer
        /// DraderioArtikel.Select then loads each one once, even if it has several network
        /// suppliers. Each row is turned into a ProductDto with the same connection.
        /// </summary>
        public List<ProductDto> GetFulfillmentProductList(int top = 50)
        {
            return Run(db => db.Query<DraderioArtikel>(DraderioArtikel.Select +
                    "WHERE a.kArtikel IN (SELECT TOP (@top) a.kArtikel " + UnbekannteArtikelWhere + " ORDER BY a.kArtikel)", new { top })
                .Select(a => a.ToProductDto(db)).ToList());
        }

        public void UpdateFulfillmentOrderSubmitted(PostOutboundResponse addedOrderId, int fulfillmentAuftrag)
        {
            // Success sets status 1 and the send time, and clears any earlier error. ISNULL keeps
            // the stored outbound number when the response carries none. On failure only cFehler
            // changes, filled from ShowError, then the exception message, then the outbound error
            // message. Status stays as it was.
            var submitted = addedOrderId.Result == CallResult.Success;
            Run(db => db.ExecuteNonQuery(submitted
                    ? "UPDATE FulfillmentNetwork.tFulfillmentAuftrag SET nStatus = 1, dGesendet = GETDATE(), cOutboundNumber = ISNULL(@cOutboundNumber, cOutboundNumber), cFehler = NULL WHERE kFulfillmentAuftrag = @kFulfillmentAuftrag"
                    : "UPDATE FulfillmentNetwork.tFulfillmentAuftrag SET cFehler = @cFehler WHERE kFulfillmentAuftrag = @kFulfillmentAuftrag",
                new
                {
                    kFulfillmentAuftrag = fulfillmentAuftrag,
                    cOutboundNumber = addedOrderId.OutboundResult?.OutboundNumber,
                    cFehler = addedOrderId.ShowError ?? addedOrderId.Exception?.Message ?? addedOrderId.OutboundResult?.ErrorMessage
                }));
        }

        /// <summary>
        /// The order with its delivery address and positions; an unknown key gives an order whose key has no
        /// kBestellung.
        /// </summary>
        public OutboundDto GetFulfillmentOrder(int kFulfillmentAuftrag)
        {
            // All queries run against the same connection inside one Run call.
            return Run(db =>
            {
                // The inner join on dbo.tBestellung means a fulfillment order whose order row is
                // missing also yields no row. Address columns come from a LEFT JOIN, so a missing
                // delivery address leaves those fields null instead of dropping the order.
                var auftrag = db.Query<Auftrag>(@"SELECT f.kFulfillmentAuftrag, f.kBestellung, f.cOutboundNumber, w.cJfwid, b.cBestellNr, b.cAnmerkung,
    b.tKunde_kKunde AS kKunde, la.cFirma, la.cAnrede, la.cTitel, la.cVorname, la.cName, la.cStrasse, la.cAdressZusatz, la.cPLZ, la.cOrt, la.cLand,
    la.cISO, la.cBundesland, la.cTel, la.cMail
FROM FulfillmentNetwork.tFulfillmentAuftrag AS f
JOIN dbo.tBestellung AS b ON b.kBestellung = f.kBestellung
LEFT JOIN dbo.tlieferadresse AS la ON la.kLieferAdresse = b.tLieferAdresse_kLieferAdresse
LEFT JOIN FulfillmentNetwork.tWarenlager AS w ON w.kWarenLager = f.kWarenLager
WHERE f.kFulfillmentAuftrag = @kFulfillmentAuftrag", new { kFulfillmentAuftrag }).FirstOrDefault();
                if (auftrag == null)
                {
                    // Fallback for an unknown key: the DTO carries only the fulfillment order key
                    // and has no positions.
                    return new OutboundDto { FulfillmentOrderKey = new FulfillmentOrderKey(kFulfillmentAuftrag) };
                }

                // The inner join on dbo.tArtikel leaves out positions whose article row is not
                // found. The kBestellPos order fixes the 1-based Sort given below.
                var positionen = db.Query<Position>(@"SELECT p.kBestellPos, p.cArtNr, p.cString, p.nAnzahl, p.cHinweis, a.kArtikel, a.cJfpid
FROM dbo.tbestellpos AS p JOIN dbo.tArtikel AS a ON a.kArtikel = p.tArtikel_kArtikel
WHERE p.tBestellung_kBestellung = @kBestellung ORDER BY p.kBestellPos", new { kBestellung = auftrag.kBestellung });
                return new OutboundDto
                {
                    FulfillmentOrderKey = new FulfillmentOrderKey(kFulfillmentAuftrag, auftrag.kBestellung),
                    OrderKey = new OrderKey(auftrag.kBestellung),
                    CustomerKey = new CustomerKey(auftrag.kKunde),
                    OrderNumber = auftrag.cBestellNr,
                    OutboundNumber = auftrag.cOutboundNumber ?? auftrag.cBestellNr,
                    Note = auftrag.cAnmerkung,
                    Jfwid = auftrag.cJfwid,
                    Company = auftrag.cFirma,
                    Salutation = auftrag.cAnrede,
                    Title = auftrag.cTitel,
                    Firstname = auftrag.cVorname,
                    Lastname = auftrag.cName,
                    Street = auftrag.cStrasse,
                    ExtraAddressLine = auftrag.cAdressZusatz,
                    ZipCode = auftrag.cPLZ,
                    City = auftrag.cOrt,
                    Country = auftrag.cLand,
                    ShippingCountryIso = auftrag.cISO,
                    State = auftrag.cBundesland,
                    Phone = auftrag.cTel,
                    Email = auftrag.cMail,
                    Positions = positionen.Select((p, i) => new OutboundPosDto
                    {
                        FulfillmentOrderPosKey = new FulfillmentOrderPosKey(p.kBestellPos),
                        FulfillmentOrderKey = new FulfillmentOrderKey(kFulfillmentAuftrag, auftrag.kBestellung),
                        FulfillmentProductKey = new FulfillmentProductKey(p.kArtikel, p.cJfpid) { cArtNr = p.cArtNr },
                        Sku = p.cArtNr,
                        ProductName = p.cString,
                        Count = (int)p.nAnzahl,
                        Hint = p.cHinweis,
                        Sort = i + 1
                    }).ToList(),
                    Documents = new List<OutboundDocumentDto>(),
                    Attributes = new List<OutboundAttribute>()
                };
            });
        }

        public DraderioGatewayResult<int> AnyFulfillmentProductsToUpload()
        {
            // Counts distinct articles, because the supplier join can repeat an article.
            return Count("SELECT COUNT(DISTINCT a.kArtikel) " + UnbekannteArtikelWhere);
        }

        public void UpdateJfpidMapping(List<FulfillmentProductKey> jfpidMapping)
        {
            Run(db =>
            {
                // A null mapping list changes nothing. Each key updates one article by kArtikel,
                // which removes it from the pending upload set.
                foreach (var key in jfpidMapping ?? new List<FulfillmentProductKey>())
                {
                    db.ExecuteNonQuery("UPDATE dbo.tArtikel SET cJfpid = @cJfpid WHERE kArtikel = @kArtikel", new { key.cJfpid, key.kArtikel });
                }
            });
        }

        public void UpdateSupplierOrderQueue(List<int> addedSupplierOrder)
        {
            Run(db =>
            {
                foreach (var kLieferantenBestellung in addedSupplierOrder ?? new List<int>())
                {
                    // The existence check makes repeated calls harmless: an order that is already
                    // recorded keeps its first dGesendet.
                    db.ExecuteNonQuery(@"IF NOT EXISTS (SELECT 1 FROM FulfillmentNetwork.tInboundRef WHERE kLieferantenBestellung = @kLieferantenBestellung)
    INSERT INTO FulfillmentNetwork.tInboundRef (kLieferantenBestellung, dGesendet) VALUES (@kLieferantenBestellung, GETDATE());", new { kLieferantenBestellung });
                }
            });
        }

        public List<InboundDto> GetSupplierOrderList()
        {
            // ToList reads all open orders completely before the positions of each order are
            // queried on the same connection. Every order is sent with status Pending.
            return Run(db => db.Query<Zulauf>(@"SELECT b.kLieferantenBestellung, b.cEigeneBestellnummer, b.cFremdbelegnummer, b.dLieferdatum, w.cJfwid, l.cLieferantID
" + OffeneZulaeufeWhere).ToList()
                .Select(z => new InboundDto
                {
                    FulfillmentSupplierOrderKey = new FulfillmentSupplierOrderKey(z.kLieferantenBestellung),
                    InboundNumber = z.cEigeneBestellnummer,
                    ForeignDocumentNumber = z.cFremdbelegnummer,
                    DeliveryDate = z.dLieferdatum,
                    WarehouseId = z.cJfwid,
                    MerchantId = z.cLieferantID,
                    InboundStatus = InboundStatus.Pending,
                    Positions = db.Query<ZulaufPosition>(@"SELECT p.kLieferantenBestellungPos, p.cArtNr, p.cName, p.cLieferantenArtNr, p.cLieferantenBezeichnung,
    p.fMenge, p.fMengeGeliefert, p.cHinweis, p.dLieferdatum, p.nSort, a.cJfpid
FROM dbo.tLieferantenBestellungPos AS p JOIN dbo.tArtikel AS a ON a.kArtikel = p.kArtikel
WHERE p.kLieferantenBestellung = @kLieferantenBestellung ORDER BY p.nSort", new { z.kLieferantenBestellung })
                        .Select(p => new FulfillmentSupplierOrderPositionDto
                        {
                            FulfillmentSupplierOrderPosKey = new FulfillmentSupplierOrderPosKey(p.kLieferantenBestellungPos),
                            Jfpid = p.cJfpid,
                            ProductSku = p.cArtNr,
                            ProductName = p.cName,
                            SupplierSku = p.cLieferantenArtNr,
                            SupplierProductName = p.cLieferantenBezeichnung,
                            Quantity = p.fMenge,
                            QuantityOpen = p.fMenge - p.fMengeGeliefert,
                            Note = p.cHinweis,
                            DeliveryDate = p.dLieferdatum ?? DateTime.MinValue,
                            Sort = p.nSort
                        }).ToList()
                }).ToList());
        }

        public DraderioGatewayResult<int> AnySupplierOrderToUpload()
        {
            // Counts the same rows that GetSupplierOrderList returns, one per open supplier order.
            return Count("SELECT COUNT(*) " + OffeneZulaeufeWhere);
        }

        /// <summary>
        /// While the article has no network id: the article, and whether components of its bill of materials lack one
        /// too. Once it has one: its components that lack one.
        /// </summary>
        public List<ProductDto> FindFulfillmentProductByProductKey(int kArtikel, out bool missingPartItems)
        {
            // C# does not allow an out parameter to be used inside a lambda, so the flag is
            // gathered in a local and copied out after Run.
            var fehlend = false;
            var products = Run(db =>
            {
                var artikel = db.Query<DraderioArtikel>(DraderioArtikel.Select + "WHERE a.kArtikel = @kArtikel", new { kArtikel }).FirstOrDefault();
                if (artikel == null)
                {
                    // An unknown kArtikel gives null, not an empty list, and leaves
                    // missingPartItems false.
                    return null;
                }
                if (artikel.cLagerAktiv != "Y")
                {
                    // Articles that are not stock-active are refused before any bill of materials
                    // is read.
                    throw new NoValidFulfillmentProductException(NoValidFulfillmentProductException.ExceptionType.NoStockProduct);
                }

                // kStueckliste 0 means no bill of materials, so no component query runs. Otherwise
                // only components still missing a network id are loaded.
                var komponenten = artikel.kStueckliste == 0
                    ? new List<ProductDto>()
                    : db.Query<DraderioArtikel>(DraderioArtikel.Select +
                            "JOIN dbo.tStueckliste AS s ON s.kArtikel = a.kArtikel WHERE s.kStueckliste = @kStueckliste AND ISNULL(a.cJfpid, N'') = N''",
                            new { artikel.kStueckliste })
                        .Select(k => k.ToProductDto(db)).ToList();
                // An article without a network id is returned alone, and the flag reports whether
                // some of its components also lack one. An article that already has an id returns
                // those components instead, with the flag false.
                if (string.IsNullOrEmpty(artikel.cJfpid))
                {
                    fehlend = komponenten.Any();
                    return new List<ProductDto> { artikel.ToProductDto(db) };
                }
                return komponenten;
            });
            missingPartItems = fehlend;
            return products;
        }

        /// <summary>
        /// The body lists the outbounds the fulfiller has cancelled: each order is marked cancelled and its delivery
        /// note deleted; one result (kLieferschein) per outbound.
        /// </summary>
        public List<DraderioGatewayResult<int>> CancelOrderByFulfiller(string bodyAsJson)
        {
            var outbounds = ConvertBodyToObject<List<OutboundDto>>(bodyAsJson);
            return Run(db => outbounds.Select(outbound =>
            {
                // Reads the delivery note before changing anything. All rows with this outbound
                // number get status 3, and the positions are deleted before the delivery note
                // header. When no row matches, or the row has no delivery note, @kLieferschein
                // stays NULL and both deletes remove nothing.
                var kLieferschein = db.ExecuteScalar<int?>(@"DECLARE @kLieferschein INT = (SELECT TOP 1 kLieferschein FROM FulfillmentNetwork.tFulfillmentAuftrag WHERE cOutboundNumber = @cOutboundNumber);
UPDATE FulfillmentNetwork.tFulfillmentAuftrag SET nStatus = 3 WHERE cOutboundNumber = @cOutboundNumber;
DELETE FROM dbo.tLieferscheinPos WHERE kLieferschein = @kLieferschein;
DELETE FROM dbo.tLieferschein WHERE kLieferschein = @kLieferschein;
SELECT @kLieferschein;", new { cOutboundNumber = outbound.OutboundNumber });
                // A NULL result gives value 0 with a not-found message, so the output has one
                // entry per outbound in input order.
                return kLieferschein.HasValue
                    ? new DraderioGatewayResult<int>(kLieferschein.Value)
                    : new DraderioGatewayResult<int>(0, $"Fulfillment-Auftrag {outbound.OutboundNumber} nicht gefunden");
            }).ToList());
        }

        public void UpdateFulfillmentOrderDeleted(DeleteOutboundResponse response, int kFulfillmentAuftrag)
        {
            var deleted = response.Result == CallResult.Success;
            // Success sets status 3 and clears the error; failure only stores ShowError or,
            // without it, the exception message.
            Run(db => db.ExecuteNonQuery(deleted
                    ? "UPDATE FulfillmentNetwork.tFulfillmentAuftrag SET nStatus = 3, cFehler = NULL WHERE kFulfillmentAuftrag = @kFulfillmentAuftrag"
                    : "UPDATE FulfillmentNetwork.tFulfillmentAuftrag SET cFehler = @cFehler WHERE kFulfillmentAuftrag = @kFulfillmentAuftrag",
                new { kFulfillmentAuftrag, cFehler = response.ShowError ?? response.Exception?.Message }));
        }

        public void UpdateOrCreateJfpid(List<ProductDto> products, int kBenutzer, int kFirma)
        {
            // Each product is handed to DraderioArtikel.Save on the connection of a single Run
            // call, in list order.
            Run(db => products.ForEach(product => DraderioArtikel.Save(db, product)));
        }

        /// <summary>
        /// Row shape for the order query in GetFulfillmentOrder. Property names match its column
        /// names and aliases, such as kKunde for b.tKunde_kKunde.
        /// </summary>
        private class Auftrag
        {
            public int kFulfillmentAuftrag { get; set; }
            public int kBestellung { get; set; }
            public string cOutboundNumber { get; set; }
            public string cJfwid { get; set; }
            public string cBestellNr { get; set; }
            public string cAnmerkung { get; set; }
            public int kKunde { get; set; }
            public string cFirma { get; set; }
            public string cAnrede { get; set; }
            public string cTitel { get; set; }
            public string cVorname { get; set; }
            public string cName { get; set; }
            public string cStrasse { get; set; }
            public string cAdressZusatz { get; set; }
            public string cPLZ { get; set; }
            public string cOrt { get; set; }
            public string cLand { get; set; }
            public string cISO { get; set; }
            public string cBundesland { get; set; }
            public string cTel { get; set; }
            public string cMail { get; set; }
        }

        /// <summary>
        /// Row shape for the order position query. nAnzahl is decimal here and is cast to int only
        /// when the DTO is built.
        /// </summary>
        private class Position
        {
            public int kBestellPos { get; set; }
            public string cArtNr { get; set; }
            public string cString { get; set; }
            public decimal nAnzahl { get; set; }
            public string cHinweis { get; set; }
            public int kArtikel { get; set; }
            public string cJfpid { get; set; }
        }

        /// <summary>
        /// Row shape for the open supplier order query in GetSupplierOrderList. dLieferdatum is
        /// nullable and passed on as it is.
        /// </summary>
        private class Zulauf
        {
            public int kLieferantenBestellung { get; set; }
            public string cEigeneBestellnummer { get; set; }
            public string cFremdbelegnummer { get; set; }
            public DateTime? dLieferdatum { get; set; }
            public string cJfwid { get; set; }
            public string cLieferantID { get; set; }
        }

        /// <summary>
        /// Row shape for supplier order positions. fMenge and fMengeGeliefert feed Quantity and
        /// QuantityOpen, and a null dLieferdatum becomes DateTime.MinValue.
        /// </summary>
        private class ZulaufPosition
        {
            public int kLieferantenBestellungPos { get; set; }
            public string cArtNr { get; set; }
            public string cName { get; set; }
            public string cLieferantenArtNr { get; set; }
            public string cLieferantenBezeichnung { get; set; }
            public decimal fMenge { get; set; }
            public decimal fMengeGeliefert { get; set; }
            public string cHinweis { get; set; }
            public DateTime? dLieferdatum { get; set; }
            public int nSort { get; set; }
            public string cJfpid { get; set; }
        }
    }
}
