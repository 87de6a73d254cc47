/*
 * Moves the fulfiller's data between the network's transfer objects and the database. Incoming
 * work (merchants, outbounds, inbounds, products, cancellations) writes rows, and the create
 * methods then call the matching Created callback with the new key when one is set. Outgoing work
 * is a two-step queue: a count or list query picks stock changes or delivery notes not yet marked
 * as sent, and after upload the caller marks them with UpdateStockHistoryQueue or
 * UpdateDeliveryQueue so the next read skips them. The merchant's user id, cLieferantID, links the
 * supplier, its customer settings, the outbound refs and the grouping of stock updates. Count,
 * GetStock and DeleteSupplier return exceptions as faulted results; the other methods let them
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Exceptions;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Supplier;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Gateways
{
    /// <summary>
    /// The fulfiller's side in the Wawi database: each merchant is a network supplier (dbo.tLieferant, cLieferantID
    /// its user id, nCylatroFulfillment = 1) with a customer (FulfillmentNetwork.tFulfillereinstellungen); its
    /// orders (dbo.tBestellung, FulfillmentNetwork.tOutboundRef), supplier orders, articles, their stock changes
    /// (FulfillmentNetwork.tArtikelHistory) and delivery notes go to and from the network.
    /// </summary>
    public class DraderioFulfillerDataGateway : DraderioDataGatewayBase, IDraderioFulfillerDataGateway
    {
        /// <summary>Stock changes of network articles not yet sent, with their merchant and warehouse.</summary>
        private const string OffeneHistorieFrom = @"FROM FulfillmentNetwork.tArtikelHistory AS h
JOIN dbo.tArtikel AS a ON a.kArtikel = h.kArtikel
JOIN dbo.tLiefArtikel AS la ON la.tArtikel_kArtikel = a.kArtikel
JOIN dbo.tLieferant AS l ON l.kLieferant = la.tLieferant_kLieferant AND l.nCylatroFulfillment = 1
JOIN FulfillmentNetwork.tWarenlager AS w ON w.kWarenLager = h.kWarenLager
WHERE h.nGesendet = 0";

        /// <summary>Shipped delivery notes of merchants' orders that the network has not received yet.</summary>
        private const string OffeneLieferscheineFrom = @"FROM dbo.tLieferschein AS ls
JOIN FulfillmentNetwork.tOutboundRef AS r ON r.kBestellung = ls.kBestellung
JOIN dbo.tBestellung AS b ON b.kBestellung = ls.kBestellung
CROSS APPLY (SELECT TOP 1 v.cIdentCode, v.dVersendet FROM dbo.tVersand AS v WHERE v.kLieferschein = ls.kLieferschein AND v.dVersendet IS NOT NULL ORDER BY v.dVersendet) AS v
LEFT JOIN FulfillmentNetwork.tLieferscheinRef AS lr ON lr.kLieferschein = ls.kLieferschein
WHERE lr.kLieferschein IS NULL";

        /// <summary>
        /// Passing null makes the base class fall back to its default connection factory.
        /// </summary>
        public DraderioFulfillerDataGateway()
            : this(null)
        {
        }

        public DraderioFulfillerDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// These are callbacks that the caller may set. CreateFulfillmentSupplierOrder,
        /// CreateFulfillmentOrder and CreateFulfillmentProduct call their Created callback after
        /// the rows are written.
        /// </summary>
        public Action<int> SupplierOrderCreated { get; set; }
        public Action<int> SupplierOrderEdit { get; set; }
        public Action<int, string> OrderCreated { get; set; }
        public Action<int, string> OrderEdit { get; set; }
        public Action<int> ProductCreated { get; set; }
        public Action<int> ProductEdit { get; set; }

        /// <summary>
        /// Creates the merchant as a network supplier and a customer, or brings a known one up to date.
        /// </summary>
        public FulfillmentSupplierDto CreateFulfillmentSupplier(FulfillmentSupplierDto fulfillmentSupplier, int kFirma)
        {
            // The supplier is looked up by user id alone, whatever its nCylatroFulfillment value,
            // so a merchant removed with DeleteSupplier is reactivated rather than duplicated. An
            // update refreshes only company, street, zip code, city, country and email, so
            // contact, phone and the other fields keep their old values. A customer and a settings
            // row are created only when the supplier has no settings row yet, with the user id as
            // customer number, so a repeated call adds no second customer.
            Run(db => db.ExecuteNonQuery(@"DECLARE @kLieferant INT = (SELECT TOP 1 kLieferant FROM dbo.tLieferant WHERE cLieferantID = @cLieferantID);
IF @kLieferant IS NULL
BEGIN
    INSERT INTO dbo.tLieferant (cFirma, cFirmenZusatz, cKontakt, cStrasse, cPLZ, cOrt, cLand, cAdressZusatz, cTelZentralle, cTelDurchwahl, cFax, cEMail,
        cWWW, cAnmerkung, cUSTID, cWaehrungISO, cLieferantID, nCylatroFulfillment, cAktiv)
    VALUES (@cFirma, @cFirmenZusatz, @cKontakt, @cStrasse, @cPLZ, @cOrt, @cLand, @cAdressZusatz, @cTel, @cTelDurchwahl, @cFax, @cEMail,
        @cWWW, @cAnmerkung, @cUSTID, @cWaehrungISO, @cLieferantID, 1, N'Y');
    SET @kLieferant = SCOPE_IDENTITY();
END
ELSE
    UPDATE dbo.tLieferant SET cFirma = @cFirma, cStrasse = @cStrasse, cPLZ = @cPLZ, cOrt = @cOrt, cLand = @cLand, cEMail = @cEMail, nCylatroFulfillment = 1
    WHERE kLieferant = @kLieferant;
IF NOT EXISTS (SELECT 1 FROM FulfillmentNetwork.tFulfillereinstellungen WHERE kLieferant = @kLieferant)
BEGIN
    INSERT INTO dbo.tKunde (cKundenNr, cFirma, cVorname, cName, cAnrede, cStrasse, cPLZ, cOrt, cLand, cTel, cMail, kFirma, dErstellt)
    VALUES (@cLieferantID, @cFirma, @cVorname, @cNachname, @cAnrede, @cStrasse, @cPLZ, @cOrt, @cLand, @cTel, @cEMail, @kFirma, GETDATE());
    INSERT INTO FulfillmentNetwork.tFulfillereinstellungen (kLieferant, kKunde, cFulfillmentUserId) VALUES (@kLieferant, SCOPE_IDENTITY(), @cLieferantID);
END", new
            {
                cLieferantID = fulfillmentSupplier.FulfillmentUserId,
                cFirma = fulfillmentSupplier.Company,
                cFirmenZusatz = fulfillmentSupplier.ExtraCompanyLine,
                cKontakt = fulfillmentSupplier.Contact,
                cStrasse = fulfillmentSupplier.Address,
                cPLZ = fulfillmentSupplier.ZipCode,
                cOrt = fulfillmentSupplier.City,
                cLand = fulfillmentSupplier.Country,
                cAdressZusatz = fulfillmentSupplier.ExtraAddressLine,
                cTel = fulfillmentSupplier.Phone,
                cTelDurchwahl = fulfillmentSupplier.PhoneDirect,
                cFax = fulfillmentSupplier.Fax,
                cEMail = fulfillmentSupplier.Email,
                cWWW = fulfillmentSupplier.WebsiteUrl,
                cAnmerkung = fulfillmentSupplier.Note,
                cUSTID = fulfillmentSupplier.SalesTaxIdNumber,
                cWaehrungISO = fulfillmentSupplier.Currency,
                cVorname = fulfillmentSupplier.Firstname,
                cNachname = fulfillmentSupplier.Lastname,
                cAnrede = fulfillmentSupplier.Salutation,
                kFirma
            }));
            // The object passed in is returned without a key set on it.
            return fulfillmentSupplier;
        }

        /// <summary>
        /// Creates the outbound as an order of the merchant's customer, with its delivery address and positions; an
        /// outbound that is already here throws <see cref="OrderInProgressException"/>.
        /// </summary>
        public List<DraderioGatewayResult<int>> CreateFulfillmentOrder(OutboundDto outboundDto, string supplierId, int kBenutzer, int kFirma)
        {
            var result = Run(db =>
            {
                // An outbound id that is already in tOutboundRef means the order exists. The
                // exception leaves Run and this method, so the caller gets no result list and
                // OrderCreated is not called.
                if (db.ExecuteScalar<int>("SELECT COUNT(*) FROM FulfillmentNetwork.tOutboundRef WHERE cOutboundId = @cOutboundId", new { cOutboundId = outboundDto.OutboundId }) > 0)
                {
                    throw new OrderInProgressException();
                }
                // Read as int? so that a missing settings row comes back as null rather than 0.
                var kKunde = db.ExecuteScalar<int?>("SELECT f.kKunde FROM FulfillmentNetwork.tFulfillereinstellungen AS f WHERE f.cFulfillmentUserId = @cFulfillmentUserId",
                    new { cFulfillmentUserId = supplierId });
                if (kKunde == null)
                {
                    // For an unknown merchant nothing is written, and the result is faulted with
                    // key 0.
                    return new DraderioGatewayResult<int>(0, $"Fulfillment Lieferant {supplierId} nicht gefunden");
                }

                // The delivery address is inserted first so that SCOPE_IDENTITY() in the order's
                // VALUES is the address key. The order key is kept in @kBestellung before the ref
                // insert and is selected at the end. The ref stores the outbound id, the outbound
                // number and the merchant id, which CancelOrder and
                // GetFulfillmentSupplierIdFromOrder read later.
                var kBestellung = db.ExecuteScalar<int>(@"INSERT INTO dbo.tlieferadresse (kKunde, cFirma, cAnrede, cTitel, cVorname, cName, cStrasse, cAdressZusatz, cPLZ, cOrt, cLand, cISO, cBundesland, cTel, cMail, cZusatz)
VALUES (@kKunde, @cFirma, @cAnrede, @cTitel, @cVorname, @cName, @cStrasse, @cAdressZusatz, @cPLZ, @cOrt, @cLand, @cISO, @cBundesland, @cTel, @cMail, @cZusatz);
INSERT INTO dbo.tBestellung (cBestellNr, cJfoid, tKunde_kKunde, kFirma, tBenutzer_kBenutzer, cAnmerkung, tLieferAdresse_kLieferAdresse, dErstellt)
VALUES (@cBestellNr, @cJfoid, @kKunde, @kFirma, @kBenutzer, @cAnmerkung, SCOPE_IDENTITY(), GETDATE());
DECLARE @kBestellung INT = SCOPE_IDENTITY();
INSERT INTO FulfillmentNetwork.tOutboundRef (kBestellung, cOutboundId, cOutboundNumber, cMerchantId) VALUES (@kBestellung, @cJfoid, @cBestellNr, @cMerchantId);
SELECT @kBestellung;", new
                {
                    kKunde,
                    cFirma = outboundDto.Company,
                    cAnrede = outboundDto.Salutation,
                    cTitel = outboundDto.Title,
                    cVorname = outboundDto.Firstname,
                    cName = outboundDto.Lastname,
                    cStrasse = outboundDto.Street,
                    cAdressZusatz = outboundDto.ExtraAddressLine,
                    cPLZ = outboundDto.ZipCode,
                    cOrt = outboundDto.City,
                    cLand = outboundDto.Country,
                    cISO = outboundDto.ShippingCountryIso,
                    cBundesland = outboundDto.State,
                    cTel = outboundDto.Phone,
                    cMail = outboundDto.Email,
                    cZusatz = outboundDto.ExtraLine,
                    cBestellNr = outboundDto.OutboundNumber,
                    cJfoid = outboundDto.OutboundId,
                    kFirma,
                    kBenutzer,
                    cAnmerkung = outboundDto.Note,
                    cMerchantId = supplierId
                });
                // A null Positions list gives an order without positions.
                foreach (var position in outboundDto.Positions ?? new List<OutboundPosDto>())
                {
                    // Each position takes its article from a SELECT by network id. A position
                    // whose id no article carries inserts no row, and an id carried by two
                    // articles inserts two rows.
                    db.ExecuteNonQuery(@"INSERT INTO dbo.tbestellpos (tBestellung_kBestellung, tArtikel_kArtikel, cArtNr, cString, nAnzahl, cHinweis, nType)
SELECT @kBestellung, a.kArtikel, a.cArtNr, @cString, @nAnzahl, @cHinweis, 1 FROM dbo.tArtikel AS a WHERE a.cJfpid = @cJfpid", new
                    {
                        kBestellung,
                        cString = position.ProductName,
                        nAnzahl = position.Count,
                        cHinweis = position.Hint,
                        cJfpid = position.FulfillmentProductKey?.cJfpid
                    });
                }
                return new DraderioGatewayResult<int>(kBestellung);
            });
            // The unknown-merchant branch is the only faulted result, and in that case
            // OrderCreated is skipped.
            if (!result.IsFaulted)
            {
                OrderCreated?.Invoke(result.Result, outboundDto.OutboundNumber);
            }
            // The list holds exactly one result.
            return new List<DraderioGatewayResult<int>> { result };
        }

        /// <summary>
        /// Creates the inbound as a supplier order of the merchant's supplier into the warehouse it names.
        /// </summary>
        public InboundDto CreateFulfillmentSupplierOrder(InboundDto inboundDto, int kBenutzer, int kFirma)
        {
            var kLieferantenBestellung = Run(db =>
            {
                // The supplier and the warehouse are found by subqueries, and either one becomes
                // NULL when nothing matches. SCOPE_IDENTITY() is cast because it is not an int by
                // itself.
                var k = db.ExecuteScalar<int>(@"INSERT INTO dbo.tLieferantenBestellung (kLieferant, kLager, cEigeneBestellnummer, cFremdbelegnummer, cInternerKommentar, dLieferdatum, nStatus, kFirma, kBenutzer, dErstellt)
SELECT (SELECT TOP 1 kLieferant FROM dbo.tLieferant WHERE cLieferantID = @cLieferantID AND nCylatroFulfillment = 1),
    (SELECT kWarenLager FROM FulfillmentNetwork.tWarenlager WHERE cJfwid = @cJfwid), @cEigeneBestellnummer, @cFremdbelegnummer, @cKommentar, @dLieferdatum, 0, @kFirma, @kBenutzer, GETDATE();
SELECT CAST(SCOPE_IDENTITY() AS INT);", new
                {
                    cLieferantID = inboundDto.MerchantId,
                    cJfwid = inboundDto.WarehouseId,
                    cEigeneBestellnummer = inboundDto.InboundNumber,
                    cFremdbelegnummer = inboundDto.ForeignDocumentNumber,
                    cKommentar = inboundDto.Note,
                    dLieferdatum = inboundDto.DeliveryDate,
                    kFirma,
                    kBenutzer
                });
                // Positions find their article by network id in the same way as order positions,
                // so an unknown id inserts no position.
                foreach (var position in inboundDto.Positions ?? new List<FulfillmentSupplierOrderPositionDto>())
                {
                    db.ExecuteNonQuery(@"INSERT INTO dbo.tLieferantenBestellungPos (kLieferantenBestellung, kArtikel, cArtNr, cName, cLieferantenArtNr, cLieferantenBezeichnung, fMenge, fMengeGeliefert, cHinweis, dLieferdatum, nSort, nPosTyp)
SELECT @kLieferantenBestellung, a.kArtikel, a.cArtNr, @cName, @cLieferantenArtNr, @cLieferantenBezeichnung, @fMenge, 0, @cHinweis, @dLieferdatum, @nSort, @nPosTyp
FROM dbo.tArtikel AS a WHERE a.cJfpid = @cJfpid", new
                    {
                        kLieferantenBestellung = k,
                        cName = position.ProductName,
                        cLieferantenArtNr = position.SupplierSku,
                        cLieferantenBezeichnung = position.SupplierProductName,
                        fMenge = position.Quantity,
                        cHinweis = position.Note,
                        dLieferdatum = position.DeliveryDate == DateTime.MinValue ? (DateTime?)null : position.DeliveryDate,
                        nSort = position.Sort,
                        nPosTyp = position.PositionType,
                        cJfpid = position.Jfpid
                    });
                }
                return k;
            });
            // The key is set on the object passed in. This method returns no faulted result, so
            // database errors propagate to the caller.
            inboundDto.FulfillmentSupplierOrderKey = new FulfillmentSupplierOrderKey(kLieferantenBestellung);
            SupplierOrderCreated?.Invoke(kLieferantenBestellung);
            return inboundDto;
        }

        public List<ProductDto> CreateFulfillmentProduct(List<ProductDto> fulfillmentProduct, int kBenutzer, int kFirma)
        {
            // ToList makes the saves run while the connection is still open. Products are saved
            // one after another on a single connection, in list order.
            var products = Run(db => fulfillmentProduct.Select(product => DraderioArtikel.Save(db, product)).ToList());
            // ProductCreated is called for every saved product, including articles that were found
            // and only given their network id.
            products.ForEach(product => ProductCreated?.Invoke(product.FulfillmentProductKey.kArtikel));
            return products;
        }

        public FulfillmentWarehouseDto GetFulfillmentWarehouse(int warehouseId)
        {
            // Company and network id come from left joins, so they are null when there is no firm
            // or network row. The whole result is null when the warehouse key is unknown.
            return Run(db => db.Query<FulfillmentWarehouseDto>(@"SELECT l.cName AS Name, l.cKuerzel AS ShortName, f.cName AS Company, l.cStrasse AS Street,
    l.cPLZ AS ZipCode, l.cOrt AS City, l.cBundesland AS State, l.cAnsprechpartnerAbteilung AS ContactDepartment,
    l.cAnsprechpartnerAnrede AS ContactSalutation, l.cAnsprechpartnerVorname AS ContactFirstname, l.cAnsprechpartnerName AS ContactLastname,
    l.cAnsprechpartnerTel AS ContactPhone, l.cAnsprechpartnerFax AS ContactFax, l.cAnsprechpartnerEMail AS ContactEMail, w.cJfwid AS FulfillmentWarehouseId
FROM dbo.tWarenLager AS l
LEFT JOIN dbo.tFirma AS f ON f.kFirma = l.kFirma
LEFT JOIN FulfillmentNetwork.tWarenlager AS w ON w.kWarenLager = l.kWarenLager
WHERE l.kWarenLager = @kWarenLager", new { kWarenLager = warehouseId })
                .Select(dto =>
                {
                    // The query does not select the key, so it is set from the argument.
                    dto.WarehouseKey = new WarehouseKey(warehouseId);
                    return dto;
                }).FirstOrDefault());
        }

        public void UpdateFulfillmentWarehouse(int warehouseId, string fulfillmentWarehouseId)
        {
            // Uses the same update-then-insert pattern as UpdateTaskId: an existing warehouse row
            // gets the new network id, otherwise a row is created.
            Run(db => db.ExecuteNonQuery(@"UPDATE FulfillmentNetwork.tWarenlager SET cJfwid = @cJfwid WHERE kWarenLager = @kWarenLager;
IF @@ROWCOUNT = 0 INSERT INTO FulfillmentNetwork.tWarenlager (kWarenLager, cJfwid) VALUES (@kWarenLager, @cJfwid);",
                new { kWarenLager = warehouseId, cJfwid = fulfillmentWarehouseId }));
        }

        public List<string> FindMissingJfpids(IEnumerable<string> jfpidList)
        {
            // The input is materialized once because it is used both in the query and in Except.
            var jfpids = jfpidList.ToList();
            var vorhanden = Run(db => db.Query<string>("SELECT cJfpid FROM dbo.tArtikel WHERE cJfpid IN @jfpids", new { jfpids }).ToList());
            // The comparison ignores case, and Except yields each id only once. For example, input
            // A, B, b, C with stored a gives B and C.
            return jfpids.Except(vorhanden, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public DraderioGatewayResult<int> AnyStockUpdate()
        {
            // Returns the number of unsent stock changes; a failed query gives a faulted result
            // with 0.
            return Count("SELECT COUNT(*) " + OffeneHistorieFrom);
        }

        public void UpdateStockHistoryQueue(int kArtikelHistory)
        {
            // Marks every unsent change up to and including the key as sent. Because
            // GetStockUpdatList orders by kArtikelHistory, passing the highest uploaded key
            // acknowledges the whole batch: after uploading 10 to 15, passing 15 leaves 16 unsent.
            Run(db => db.ExecuteNonQuery("UPDATE FulfillmentNetwork.tArtikelHistory SET nGesendet = 1 WHERE kArtikelHistory <= @kArtikelHistory AND nGesendet = 0",
                new { kArtikelHistory }));
        }

        /// <summary>
        /// The unsent stock changes, oldest first, per merchant, each with the stock of its article in its warehouse now.
        /// </summary>
        public Dictionary<string, StockUpdateList> GetStockUpdatList()
        {
            // The join over tLiefArtikel gives one row per network supplier of the article, so an
            // article linked to two merchants appears under both. fBestand is the stock in that
            // warehouse now, or 0 when the view has no row for it.
            return ToStockUpdates(Run(db => db.Query<Historie>(@"SELECT h.kArtikelHistory, a.cJfpid, w.cJfwid, h.fAnzahl, h.nBuchungsart, h.cKommentar, h.cChargenNr, h.dMHD,
    h.cLieferscheinNr, h.dErstellt, l.cLieferantID,
    ISNULL((SELECT b.fBestand FROM dbo.vLagerbestandProLager AS b WHERE b.kArtikel = h.kArtikel AND b.kWarenlager = h.kWarenLager), 0) AS fBestand
" + OffeneHistorieFrom + " ORDER BY h.kArtikelHistory").ToList()));
        }

        public DraderioGatewayResult<int> AnyDeliveryNotesToUpload()
        {
            // Counts delivery notes with at least one shipped parcel that have no tLieferscheinRef
            // row yet.
            return Count("SELECT COUNT(*) " + OffeneLieferscheineFrom);
        }

        public List<DeliveryNoteDto> GetDeliveryNoteList()
        {
            // The CROSS APPLY takes the earliest shipped parcel of each note, so the tracking
            // number and shipping date come from that parcel. Notes with no shipped parcel are not
            // listed.
            return Run(db => db.Query<Lieferschein>(@"SELECT ls.kLieferschein, ls.cLieferscheinNr, b.cBestellNr, r.cOutboundId, r.cOutboundNumber, r.cMerchantId,
    v.cIdentCode, v.dVersendet, b.cAnmerkung
" + OffeneLieferscheineFrom).ToList()
                .Select(l => new DeliveryNoteDto
                {
                    FulfillmentDeliveryKey = new FulfillmentDeliveryKey(l.kLieferschein),
                    DeliveryNoteId = l.kLieferschein.ToString(),
                    FulfillerDeliveryNumber = l.cLieferscheinNr,
                    OrderNumber = l.cBestellNr,
                    OutboundId = l.cOutboundId,
                    OutboundNumber = l.cOutboundNumber,
                    SupplierId = l.cMerchantId,
                    TrackingNumber = l.cIdentCode,
                    ShippingDate = l.dVersendet,
                    Note = l.cAnmerkung,
                    Serialnumbers = new List<Serialnumber>()
                }).ToList());
        }

        public void UpdateDeliveryQueue(List<int> deliveryPkList)
        {
            Run(db =>
            {
                // A null list does nothing.
                foreach (var kLieferschein in deliveryPkList ?? new List<int>())
                {
                    // Writing the ref row is what removes the note from the open-notes query. A
                    // note that is already recorded gets no second row, so repeating the call
                    // changes nothing.
                    db.ExecuteNonQuery(@"IF NOT EXISTS (SELECT 1 FROM FulfillmentNetwork.tLieferscheinRef WHERE kLieferschein = @kLieferschein)
    INSERT INTO FulfillmentNetwork.tLieferscheinRef (kLieferschein, dGesendet) VALUES (@kLieferschein, GETDATE());", new { kLieferschein });
                }
            });
        }

        /// <summary>
        /// The body lists the outbounds the merchant has cancelled: an order not yet delivered is cancelled (its key
        /// is the result), a delivered or unknown one gives a faulted result.
        /// </summary>
        public List<DraderioGatewayResult<int>> CancelOrder(string bodyAsJson)
        {
            // The body is a JSON list of outbounds, and only OutboundId and OutboundNumber are
            // read.
            var outbounds = ConvertBodyToObject<List<OutboundDto>>(bodyAsJson);
            // ToList runs every lookup and update before the connection is disposed.
            return Run(db => outbounds.Select(outbound =>
            {
                var kBestellung = db.ExecuteScalar<int?>("SELECT kBestellung FROM FulfillmentNetwork.tOutboundRef WHERE cOutboundId = @cOutboundId",
                    new { cOutboundId = outbound.OutboundId });
                if (kBestellung == null)
                {
                    return new DraderioGatewayResult<int>(0, $"Bestellung {outbound.OutboundNumber} nicht gefunden");
                }
                // Any delivery note counts as delivered, so a partly delivered order is not
                // cancelled. Its faulted result still carries the order key.
                if (db.ExecuteScalar<int>("SELECT COUNT(*) FROM dbo.tLieferschein WHERE kBestellung = @kBestellung", new { kBestellung }) > 0)
                {
                    return new DraderioGatewayResult<int>(kBestellung.Value, $"Bestellung {outbound.OutboundNumber} wurde bereits geliefert");
                }
                // Only the order row is flagged; its positions are not touched.
                db.ExecuteNonQuery("UPDATE dbo.tBestellung SET nStorno = 1 WHERE kBestellung = @kBestellung", new { kBestellung });
                return new DraderioGatewayResult<int>(kBestellung.Value);
            }).ToList());
        }

        public string GetFulfillmentSupplierIdFromOrder(string jfoid)
        {
            // Returns null for an unknown outbound id.
            return Run(db => db.Query<string>("SELECT cMerchantId FROM FulfillmentNetwork.tOutboundRef WHERE cOutboundId = @cOutboundId",
                new { cOutboundId = jfoid }).FirstOrDefault());
        }

        public DraderioGatewayResult<double> GetStock(string cLieferantID)
        {
            try
            {
                // Sums the stock of every article linked to the merchant's network supplier over
                // all warehouses, giving 0 when there is none.
                return new DraderioGatewayResult<double>(Run(db => db.ExecuteScalar<double>(@"SELECT ISNULL(SUM(b.fBestand), 0)
FROM dbo.vLagerbestandProLager AS b
JOIN dbo.tLiefArtikel AS la ON la.tArtikel_kArtikel = b.kArtikel
JOIN dbo.tLieferant AS l ON l.kLieferant = la.tLieferant_kLieferant
WHERE l.cLieferantID = @cLieferantID AND l.nCylatroFulfillment = 1", new { cLieferantID })));
            }
            catch (Exception exception)
            {
                return new DraderioGatewayResult<double>(0, exception);
            }
        }

        public DraderioGatewayResult<bool> DeleteSupplier(string lieferantId)
        {
            try
            {
                // The settings row is removed, but the customer and the supplier remain, and the
                // supplier is flagged out of the network. A later CreateFulfillmentSupplier with
                // the same user id reactivates the supplier and creates a new customer.
                Run(db => db.ExecuteNonQuery(@"DELETE f FROM FulfillmentNetwork.tFulfillereinstellungen AS f JOIN dbo.tLieferant AS l ON l.kLieferant = f.kLieferant WHERE l.cLieferantID = @cLieferantID;
UPDATE dbo.tLieferant SET nCylatroFulfillment = 0 WHERE cLieferantID = @cLieferantID;", new { cLieferantID = lieferantId }));
                // The result is true even when no supplier matched.
                return new DraderioGatewayResult<bool>(true);
            }
            catch (Exception exception)
            {
                return new DraderioGatewayResult<bool>(false, exception);
            }
        }

        /// <summary>
        /// The stock now of every article of the supplier in each network warehouse, keyed by the merchant.
        /// </summary>
        public Dictionary<string, StockUpdateList> GetCurrentStockLevelList(int kLieferant)
        {
            // Only articles that have a network id, are linked to this supplier and sit in
            // warehouses with a network id are included. fAnzahl and fBestand both carry the
            // current stock, kArtikelHistory and nBuchungsart stay 0, and the timestamp is now.
            // The dictionary holds at most one merchant.
            return ToStockUpdates(Run(db => db.Query<Historie>(@"SELECT a.cJfpid, w.cJfwid, b.fBestand AS fAnzahl, b.fBestand, l.cLieferantID, GETDATE() AS dErstellt
FROM dbo.vLagerbestandProLager AS b
JOIN dbo.tArtikel AS a ON a.kArtikel = b.kArtikel AND ISNULL(a.cJfpid, N'') <> N''
JOIN dbo.tLiefArtikel AS la ON la.tArtikel_kArtikel = a.kArtikel AND la.tLieferant_kLieferant = @kLieferant
JOIN dbo.tLieferant AS l ON l.kLieferant = la.tLieferant_kLieferant AND l.nCylatroFulfillment = 1
JOIN FulfillmentNetwork.tWarenlager AS w ON w.kWarenLager = b.kWarenlager", new { kLieferant }).ToList()));
        }

        private static Dictionary<string, StockUpdateList> ToStockUpdates(List<Historie> historie)
        {
            // Groups the rows by merchant user id, and each group keeps its rows in query order.
            // nBuchungsart is cast straight to the booking-type enum.
            return historie.GroupBy(h => h.cLieferantID).ToDictionary(g => g.Key, g => new StockUpdateList(g.Select(h => new StockHistoryDto
            {
                FulfillmentStockHistoryKey = new FulfillmentStockHistoryKey(h.kArtikelHistory),
                Jfpid = h.cJfpid,
                Jfwid = h.cJfwid,
                Quantity = (double)h.fAnzahl,
                TotalStockLevel = (double)h.fBestand,
                BookingType = (FulfillmentBookingType)h.nBuchungsart,
                Note = h.cKommentar,
                BatchNumber = h.cChargenNr,
                Bestbefore = h.dMHD,
                DeliveryNumber = h.cLieferscheinNr,
                Timestamp = h.dErstellt,
                FulfillmentSupplierId = h.cLieferantID
            })));
        }

        /// <summary>
        /// This is the row type of both stock queries; columns that a query does not select stay at
        /// their defaults.
        /// </summary>
        private class Historie
        {
            public int kArtikelHistory { get; set; }
            public string cJfpid { get; set; }
            public string cJfwid { get; set; }
            public decimal fAnzahl { get; set; }
            public decimal fBestand { get; set; }
            public int nBuchungsart { get; set; }
            public string cKommentar { get; set; }
            public string cChargenNr { get; set; }
            public DateTime? dMHD { get; set; }
            public string cLieferscheinNr { get; set; }
            public DateTime dErstellt { get; set; }
            public string cLieferantID { get; set; }
        }

        /// <summary>
        /// This is the row type of the delivery-note query. dVersendet can be non-nullable because
        /// the CROSS APPLY takes only parcels with a shipping date.
        /// </summary>
        private class Lieferschein
        {
            public int kLieferschein { get; set; }
            public string cLieferscheinNr { get; set; }
            public string cBestellNr { get; set; }
            public string cOutboundId { get; set; }
            public string cOutboundNumber { get; set; }
            public string cMerchantId { get; set; }
            public string cIdentCode { get; set; }
            public DateTime dVersendet { get; set; }
            public string cAnmerkung { get; set; }
        }
    }
}
