/*
 * Extension methods that link a return to its orders, invoices and prices by querying the database
 * directly. Return positions reach orders through delivery-note positions. Positions without a
 * delivery-note position (kLieferscheinPos not above zero) are handled as free positions and
 * priced through database price functions instead of order data. Net totals read prices from the
 * linked order positions. The gross total uses stored sale prices for linked positions and, for
 * free positions, a net price lookup combined with the article's tax rate.
 */
namespace melveFen.Workflows.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using melveFen.Classes.Retouren.Business;
    using CYLATRO.Data.Contracts.Extensions.Verkauf;
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Infrastructure.Ioc;
    using CYLATRO.Wawi.Kundenverwaltung.Core.Contracts;
    using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts;
    using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
    using prireTec;
    using prireTec.classes.solsaTec;
    using prireTec.classes.solsaTec.Kunde;
    using prireTec.classes.solsaTec.Verkauf;

    internal static class RetoureExtensions
    {
        public static IEnumerable<cylatroAuftrag> GetAuftragListe(this cylatroRmretoure retoure)
        {
            const string query = @"SELECT DISTINCT Auftrag.*
FROM Verkauf.tAuftrag AS Auftrag
JOIN tLieferschein ON tLieferschein.kBestellung = Auftrag.kAuftrag
JOIN tLieferscheinPos ON tLieferscheinPos.kLieferschein = tLieferschein.kLieferschein
JOIN tRmRetourePos ON tRmRetourePos.kLieferscheinPos = tLieferscheinPos.kLieferscheinPos
WHERE tRmRetourePos.kRmRetoure = @kRmRetoure";

            var auftrags = new cylatroAuftragList();
            auftrags.fillListFromDB(query, false, new pelriTix("kRmRetoure", retoure.kRMRetoure));

            // If the return positions reach no order, the return's own kBestellung is used
            // instead; if that also finds nothing, the empty list passes the invoice check and is
            // returned.
            if (!auftrags.Any())
            {
                auftrags = cylatroAuftragList.FindByAuftrag(retoure.kBestellung);
            }

            // Every order must already have an invoice; any order whose LetzteRechnung key is zero
            // or negative aborts with GutschriftErstellenException.
            if (auftrags.Any(b => b.LetzteRechnung.kRechnung <= 0))
            {
                throw new GutschriftErstellenException("Es existieren Aufträge ohne Rechnung.");
            }

            return auftrags;
        }

        public static string GetFirstRechnungsNrWithExternerRechnung(this cylatroRmretoure retoure)
        {
            // A return key of 0 returns an empty string without querying.
            if (retoure.kRMRetoure == 0)
            {
                return string.Empty;
            }

            // Takes the highest invoice number by SQL string comparison among external invoices of
            // orders reached through the return positions, so R-9 ranks above R-10.
            return DB.getScalar<string>(
                @"SELECT MAX (tRechnung.cRechnungsnr)
            FROM Verkauf.tAuftrag AS Auftrag
                JOIN tLieferschein ON tLieferschein.kBestellung = Auftrag.kAuftrag
            JOIN tLieferscheinPos ON tLieferscheinPos.kLieferschein = tLieferschein.kLieferschein
            JOIN tRmRetourePos ON tRmRetourePos.kLieferscheinPos = tLieferscheinPos.kLieferscheinPos
            JOIN Verkauf.tAuftragRechnung ON tAuftragRechnung.kAuftrag = Auftrag.kAuftrag
            JOIN Rechnung.tRechnung ON tRechnung.kRechnung = tAuftragRechnung.kRechnung
            WHERE tRechnung.nIstExterneRechnung = 1
            AND tRmRetourePos.kRmRetoure = @kRmRetoure",
                new pelriTix("kRmRetoure", retoure.kRMRetoure));
        }

        public static IEnumerable<cylatroRmretourepos> GetRetourenPositionenForAuftrag(
            this cylatroRmretoure retoure,
            cylatroAuftrag auftrag)
        {
            // A set of every delivery-note position id across the order's delivery notes keeps
            // each membership test cheap.
            var auftragsLieferscheinPosIds = new HashSet<int>(
                auftrag.Lieferscheine
                    .SelectMany(x => x.PositionenAlle)
                    .Select(x => x.kLieferscheinPos));

            // The filter is deferred, so it runs against retoure.Positionen again each time the
            // result is enumerated.
            return retoure.Positionen
                .Where(x => auftragsLieferscheinPosIds.Contains(x.kLieferscheinPos));
        }

        public static decimal GetArtikelPreisNetto(this cylatroRmretourepos retourePos)
        {
            const string Query = @"SELECT [dbo].[ifGetRetourePosPrice] (@kRmRetourePos)";

            return DB.getScalar<decimal>(Query, new pelriTix("kRMRetourePos", retourePos.kRMRetourePos));
        }

        public static decimal GetRetoureGesamtpreisNetto(this cylatroRmretoure retoure, bool includeFreipos)
        {
            // Counts positions with positive quantity that reach an order position, each as
            // quantity times that order position's net unit price, e.g. 2 × 10.00 = 20.00; the &&
            // order means LieferscheinPos is only read when its key is positive.
            decimal amountKeinFreipos = retoure.Positionen
                .Where(p => p.fAnzahl > 0 && p.kLieferscheinPos > 0 && p.LieferscheinPos.Auftragsposition.kAuftragPosition > 0)
                .Sum(p => Convert.ToDecimal(p.fAnzahl) * p.LieferscheinPos.Auftragsposition.NettopreisEinzel);

            decimal amountFreipos = 0;

            if (includeFreipos)
            {
                // Each free position adds the database price for that position as returned, with
                // no multiplication by fAnzahl here; one free position priced 5.00 turns 20.00
                // into 25.00.
                amountFreipos = retoure.Positionen.Where(p => p.fAnzahl > 0 && !(p.kLieferscheinPos > 0))
                    .Sum(p => p.GetArtikelPreisNetto());
            }

            // A position with a delivery-note link but no order position is in neither sum.
            return amountKeinFreipos + amountFreipos;
        }

        private static decimal GetArtikelBruttoPreis(ArtikelKey artikelKey, KundeKey kundekey, decimal quantity)
        {
            // Combines the customer-specific net price with the tax rate of the article's tax
            // class, as resolved for the current user; a missing rate falls back to the type's
            // default.
            var preisNetto = GetArtikelNettoPreis(artikelKey, kundekey, quantity);

            var artikel = new jallaZa(artikelKey.kArtikel);
            var steuerSatz = ObjectExtensions.DefaultDependencyResolver.GetInstance<ISteuerermittlungService>()
                .CreateSteuerermittlungForCurrentUser()
                .GetSteuersatzOnly(new SteuerklasseKey(artikel.kSteuerklasse)) ?? default;

            return preisNetto.ToBrutto(steuerSatz);
        }

        private static decimal GetArtikelNettoPreis(ArtikelKey artikelKey, KundeKey kundekey, decimal quantity)
        {
            const string Query = @"SELECT [dbo].[ifGetPrice] (
                        @kArtikel,
                        @kKunde,
                        @kKundengruppe,
                        @kShop,
                        @fAnzahl)";

            // The customer is loaded to supply its customer group; the shop key is fixed at 0, and
            // the quantity is passed on to the price function.
            var kunde = new cylatroKunde(kundekey.kKunde);
            return DB.getScalar<decimal>(Query,
                new pelriTix("kArtikel", artikelKey.kArtikel),
                new pelriTix("kKunde", kunde.kKunde),
                new pelriTix("kKundengruppe", kunde.kKundenGruppe),
                new pelriTix("kShop", 0),
                new pelriTix("fAnzahl", quantity));
        }

        public static decimal GetArtikelNettoPreis(this cylatroRmretourepos retourePos, KundeKey kundekey)
        {
            // fAnzahl is converted to decimal before the shared lookup.
            return GetArtikelNettoPreis(new ArtikelKey(retourePos.kArtikel), kundekey, Convert.ToDecimal(retourePos.fAnzahl));
        }

        public static decimal GetArtikelNettoPreis(this IRetourePosition retourePos, KundeKey kundekey)
        {
            return GetArtikelNettoPreis(retourePos.ArtikelId, kundekey, retourePos.Quantity);
        }

        public static decimal GetArtikelBruttoPreis(this IRetourePosition retourePos, KundeKey kundekey)
        {
            return GetArtikelBruttoPreis(retourePos.ArtikelId, kundekey, retourePos.Quantity);
        }

        public static decimal GetRetoureGesamtpreisBrutto(
            this IReadOnlyList<IRetourePosition> positionen,
            KundeKey kundeKey
            )
        {
            // Linked positions use stored VKPreis times quantity, e.g. 3 × 4.00 = 12.00; the rest
            // are priced through the gross lookup for the given customer.
            var preisMitFreipos = positionen
                .Where(p => p.Quantity > 0 && p.LieferscheinPosId.kLieferscheinPos > 0)
                .Sum(p => p.VKPreis * p.Quantity); // bruttopreis aus retourePosos-tabelle

            var preisOhneFreipos = positionen
                .Where(p => p.Quantity > 0 && !(p.LieferscheinPosId.kLieferscheinPos > 0))
                .Sum(
                    p => p.GetArtikelBruttoPreis(kundeKey) // bruttopreis über methode besorgen
                );

            return preisMitFreipos + preisOhneFreipos;
        }
    }
}
