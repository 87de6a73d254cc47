/*
 * Fills an eBay item's responsible person and manufacturer from the offer service's GPSR lookup,
 * which is keyed by the item's kArtikel.
 */
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Domain.Models.Offers;
using CYLATRO.Wawi.Marktplatz.Ebay.Core.Contracts.Domain.Services.Offers;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.plattformen.calls.ebay;

internal static class EbayResponsiblePersonService {
    public static void SetResponsiblePersonToEbayItem(cylatroEbay_item ebayItem) {
        var offerService = ebayItem.GetDependencyResolver().GetInstance<IEbayOfferService>();

        // Task.Run moves the async call onto the thread pool, and .Result blocks the caller until
        // it finishes. A failure surfaces as an AggregateException.
        var loadResponse = Task.Run(() => offerService.GpsrService.GetResponsiblePersonAsync(new ArtikelKey(ebayItem.kArtikel), CancellationToken.None)).Result;
        ebayItem.ResponsiblePerson = loadResponse.Item1!;
        ebayItem.Manufacturer      = loadResponse.Item2!;
    }
}
