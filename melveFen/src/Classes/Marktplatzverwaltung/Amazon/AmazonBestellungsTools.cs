/*
 * Opens an Amazon order in the European Seller Central in the browser, unless the Amazon user's
 * marketplace lies in the North America region. The user's nPlattform is read from dbo.pf_user and
 * compared with the platform keys from IAmazonPlattformService. A North American match shows a
 * message and returns before any link is opened.
 */
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform;
using melveFen.Classes.Tools;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using prireTec.classes.solsaTec;
using System.Linq;

namespace melveFen.Classes.Marktplatzverwaltung.Amazon;

internal static class AmazonBestellungsTools
{
    internal static void OpenAmazonOrderInSellerCentral(string orderId, int kAmazonUser)
    {
        var amazonUser = new miroDex(); // AmazonUser holen
        amazonUser.fillFromDB(@"SELECT nPlattform FROM dbo.pf_user WHERE kUser = @kUser",
                                 false,
                                 new[]
                                 {
                                     new prireTec.pelriTix("@kUser", kAmazonUser)
                                 });

        // succeded is true when the user's nPlattform equals the kPlattform of any North American
        // platform; any other value falls through to opening the link.
        var succeded =
         amazonUser.GetInstanceResolver().GetInstance<IAmazonPlattformService>() // IAmazonPlattformService
             .GetPlattforms()
             .Where(item => item.Region == AmazonPlattformRegion.NorthAmerica) // Nur USA und Kanada sind nicht unterstützt
             .Any(item => item.PlattformKey.kPlattform == amazonUser.nPlattform); // kDBEintrag des passenden Marketplace wird in nPlattform der User gespeichert

        if (succeded)
        {
            // Für diesen Marketplace ist das SellerCentral nicht verfügbar
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage("Eine Bestellung für die Marktplätze USA oder Kanada kann nicht im Sellercentral geöffnet werden.",false);
            // Returning here keeps the European order link from opening for North American
            // marketplaces.
            return;
        }

        // Link zur Bestellung öffnen
        UrlTools.OpenUrlSafe($"https://sellercentral-europe.amazon.com/orders-v3/order/{orderId}",
                             $"Bestellnummer: {orderId}");
    }
}
