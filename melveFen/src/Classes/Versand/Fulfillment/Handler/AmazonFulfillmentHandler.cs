/*
 * Checks the order step by step and throws a FulfillmentException subclass at the first problem,
 * before anything is sent: wrong status, a warehouse without account, no positions, articles
 * without SKU, no delivery address. Only then does it build the request as nested dictionaries,
 * serialize it to JSON and hand it to the Amazon call. The outcome of that call is saved on the
 * order itself through update(), so callers such as FulfillmentSendenService only see an exception
 * or a normal return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using melveFen.Classes.plattformen.calls.amazon;
using Newtonsoft.Json;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Fulfillment.Handler;

/// <summary>
/// Sends the fulfilment orders of Amazon's fulfilment (provider 1, as the Amazon fulfilment order list names it) to Amazon
/// (in no file of the first commit; written from <see cref="IFulfillmentHandler"/>, its four exceptions and the states that
/// the fulfilment lists name: 1 open, 30 in progress, 40 error, 50 finished). An open order, or one whose sending failed, goes
/// out for the Amazon account of its warehouse (an FBA warehouse, <see cref="cylatroWarenlager.kUser"/>) with the delivery
/// note's articles under the account's SKUs (pf_amazon_angebot_mapping) and the order's delivery address; once Amazon has
/// taken it, it is in progress.
/// </summary>
internal class AmazonFulfillmentHandler : IFulfillmentHandler
{
    /// <summary>
    /// The provider number is the only test; FulfillmentSendenService sends each order to the first
    /// handler for which this returns true.
    /// </summary>
    public bool CanHandle(cylatroFulfillmentauftrag auftrag) => auftrag.nFulfillmentDienstleister == 1;

    public void Send(cylatroFulfillmentauftrag auftrag)
    {
        // Orders already in progress (30) or finished (50) are refused without contacting Amazon;
        // an order that failed (40) may be sent again.
        if (auftrag.Status != 1 && auftrag.Status != 40)
        {
            throw new FulfillmentInvalidStatusException(auftrag);
        }

        var kUser = auftrag.Warenlager.kUser;
        // Zero or a negative value means the warehouse has no Amazon account, and the call to
        // Amazon needs one.
        if (kUser <= 0)
        {
            throw new FulfillmentInvalidContentException(auftrag, "Das Lager des Fulfillment-Auftrags ist keinem Amazon-Konto zugeordnet.");
        }

        // Only positions with a quantity above zero are read; cSellerSKU is null where the account
        // has no mapping for the article.
        var positionen = DB.getDataRows(@"SELECT tLieferscheinPos.fAnzahl, tArtikel.cArtNr,
                    (SELECT TOP 1 pf_amazon_angebot_mapping.cSellerSKU FROM dbo.pf_amazon_angebot_mapping
                     WHERE pf_amazon_angebot_mapping.kUser = @kUser AND pf_amazon_angebot_mapping.kArtikel = tLieferscheinPos.kArtikel) AS cSellerSKU
                FROM dbo.tLieferscheinPos
                JOIN dbo.tArtikel ON tArtikel.kArtikel = tLieferscheinPos.kArtikel
                WHERE tLieferscheinPos.kLieferschein = @kLieferschein AND tLieferscheinPos.fAnzahl > 0",
            new pelriTix("@kUser", kUser), new pelriTix("@kLieferschein", auftrag.kLieferschein)).Rows.Cast<DataRow>().ToList();
        if (!positionen.Any())
        {
            throw new FulfillmentInvalidContentException(auftrag, "Der Fulfillment-Auftrag hat keine Positionen.");
        }

        // All missing articles are collected first, so one message names every one of them, e.g.
        // "A1, B2".
        var ohneSku = positionen.Where(row => row.IsNull("cSellerSKU")).Select(row => Convert.ToString(row["cArtNr"])).ToList();
        if (ohneSku.Any())
        {
            throw new FulfillmentInvalidContentException(auftrag, "Zu diesen Artikeln hat das Amazon-Konto kein Angebot: " + string.Join(", ", ohneSku));
        }

        // Only the address with nTyp 0 of the sales order (kBestellung) is used, and only its
        // first row.
        var adresse = DB.getDataRows(@"SELECT cFirma, cVorname, cName, cStrasse, cAdressZusatz, cPLZ, cOrt, cBundesland, cISO, cTel
                FROM Verkauf.tAuftragAdresse WHERE kAuftrag = @kAuftrag AND nTyp = 0", new pelriTix("@kAuftrag", auftrag.kBestellung)).Rows.Cast<DataRow>().FirstOrDefault();
        if (adresse == null)
        {
            throw new FulfillmentInvalidContentException(auftrag, "Der Fulfillment-Auftrag hat keine Lieferadresse.");
        }

        // Name joins only the non-empty parts: an empty first name and "Müller" give "Müller".
        // Item ids count from 1, e.g. "LS100-1", "LS100-2". Quantity is truncated, so 2.5 becomes
        // 2.
        var anfrage = new Dictionary<string, object>
        {
            ["SellerFulfillmentOrderId"] = auftrag.cLieferscheinnummer,
            ["DisplayableOrderId"] = string.IsNullOrEmpty(auftrag.cBestellnummer) ? auftrag.cLieferscheinnummer : auftrag.cBestellnummer,
            ["DisplayableOrderDate"] = DateTime.UtcNow,
            ["DisplayableOrderComment"] = auftrag.cKommentar,
            ["ShippingSpeedCategory"] = "Standard",
            ["DestinationAddress"] = new Dictionary<string, object>
            {
                ["Name"] = string.Join(" ", new[] { Convert.ToString(adresse["cVorname"]), Convert.ToString(adresse["cName"]) }.Where(teil => !string.IsNullOrEmpty(teil))),
                ["Line1"] = Convert.ToString(adresse["cStrasse"]),
                ["Line2"] = Convert.ToString(adresse["cFirma"]),
                ["Line3"] = Convert.ToString(adresse["cAdressZusatz"]),
                ["City"] = Convert.ToString(adresse["cOrt"]),
                ["StateOrProvinceCode"] = Convert.ToString(adresse["cBundesland"]),
                ["PostalCode"] = Convert.ToString(adresse["cPLZ"]),
                ["CountryCode"] = Convert.ToString(adresse["cISO"]),
                ["PhoneNumber"] = Convert.ToString(adresse["cTel"])
            },
            ["Items"] = positionen.Select((row, index) => new Dictionary<string, object>
            {
                ["SellerSKU"] = Convert.ToString(row["cSellerSKU"]),
                ["SellerFulfillmentOrderItemId"] = auftrag.cLieferscheinnummer + "-" + (index + 1),
                ["Quantity"] = (int)Convert.ToDouble(row["fAnzahl"])
            }).ToList()
        };

        var call = new CallAmazonSendeFbaOutbound(new miroDex(kUser), auftrag.cLieferscheinnummer, JsonConvert.SerializeObject(anfrage));
        if (!call.Execute())
        {
            // Status 40 is saved before the throw, so the order stays eligible for another Send.
            auftrag.Status = 40;
            auftrag.update();
            // A response marked as failed becomes a rejection; any other failure becomes an IO
            // exception. Both carry call.Error as the message shown to the user.
            if (call.oStdCallResponse.IsFailed)
            {
                throw new FulfillmentRejectedException(auftrag, call.Error);
            }

            throw new FulfillmentIOException(auftrag, call.Error);
        }

        auftrag.Status = 30;
        // This is local time, while DisplayableOrderDate above is sent in UTC.
        auftrag.dInBearbeitung = DateTime.Now;
        auftrag.update();
    }
}
