using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.BusinessLayer.Marktplatzverwaltung.EbayZuAktualisierendeAngeboteListe;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the running listings queued for an update on eBay (ebay_geaenderte_laufende_angebote joined to ebay_item by
    /// kItem, as the first commit's older mass change lists them) with their article, account and marketplace, whether
    /// they have revise errors (ebay_item_reviseerror), and the groups of their data that changed. The first commit writes
    /// only kItem into the queue and names no columns for the groups: they are chosen, one bit column a group, named as
    /// the list's columns (nPreise, nAngebotsmenge, …), a missing value counting as unchanged. The filter's marketplace,
    /// account and searches go as parameters (the article number also as the manufacturer's number, tArtikel.cHAN, as
    /// the filter control's text ArtikelnummerHan names it).
    /// </summary>
    public class EbayZuAktualisierendeAngeboteRepository
    {
        private static readonly string[] Gruppen =
        {
            "Preise", "Angebotsmenge", "Kategorie", "Versand", "Rueckgabe", "Zahlungsarten", "BilderOderBeschreibung",
            "VarkombisPreis", "VarkombisNichtPreis", "Fahrzeugverwendungsliste", "Rest"
        };

        public IEnumerable<EbayZuAktualisierendesAngebotBase> FindAll(EbayZuAktualisierendeAngeboteFilter filter)
        {
            var bedingungen = new List<string>();
            var parameter = new List<pelriTix>();
            void Wo(string bedingung, object wert)
            {
                var name = "@p" + parameter.Count;
                parameter.Add(new pelriTix(name, wert));
                bedingungen.Add(string.Format(bedingung, name));
            }

            if (filter.EbayMarktplatzForBinding is string marktplatz)
                Wo("ebay_sites.TopLevelDomain = {0}", marktplatz);
            if (filter.EbayUserForBinding is string ebayUser)
                Wo("ebay_user.Name = {0}", ebayUser);
            if (!string.IsNullOrEmpty(filter.Artikelnummer))
                Wo("(tArtikel.cArtNr LIKE {0} OR tArtikel.cHAN LIKE {0})", "%" + filter.Artikelnummer + "%");
            if (!string.IsNullOrEmpty(filter.Angebotstitel))
                Wo("ebay_item.Title LIKE {0}", "%" + filter.Angebotstitel + "%");
            if (!string.IsNullOrEmpty(filter.Angebotsnummer))
                Wo("ebay_item.ItemID LIKE {0}", "%" + filter.Angebotsnummer + "%");

            var sql = @"SELECT ebay_item.kItem, ebay_item.ItemID, ebay_item.Title, tArtikel.cArtNr, ebay_sites.TopLevelDomain, ebay_user.Name AS cEbayUserName,
                      ISNULL(ebay_item.nVariationenAktiv, 0) AS nVariationenAktiv,
                      CASE WHEN EXISTS (SELECT 1 FROM dbo.ebay_item_reviseerror WHERE ebay_item_reviseerror.kItem = ebay_item.kItem) THEN 1 ELSE 0 END AS nFehler, "
                + string.Join(", ", Gruppen.Select(gruppe => $"ISNULL(ebay_geaenderte_laufende_angebote.n{gruppe}, 0) AS n{gruppe}")) + @"
                  FROM dbo.ebay_geaenderte_laufende_angebote
                  JOIN dbo.ebay_item ON ebay_item.kItem = ebay_geaenderte_laufende_angebote.kItem
                  LEFT JOIN dbo.tArtikel ON tArtikel.kArtikel = ebay_item.kArtikel
                  LEFT JOIN dbo.ebay_user ON ebay_user.kEbayUser = ebay_item.kEbayUser
                  LEFT JOIN dbo.ebay_sites ON ebay_sites.SiteId = ebay_user.SiteId"
                + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : "") + " ORDER BY ebay_item.Title";

            return DB.getDataRows(sql, parameter.ToArray()).Rows.Cast<DataRow>().Select(row =>
            {
                bool Gesetzt(string spalte) => !(row[spalte] is DBNull) && Convert.ToInt32(row[spalte]) != 0;
                return new EbayZuAktualisierendesAngebotBase
                {
                    Id = Convert.ToInt32(row["kItem"]),
                    ItemId = row["ItemID"] as string,
                    Title = row["Title"] as string,
                    Artikelnummer = row["cArtNr"] as string,
                    Plattform = row["TopLevelDomain"] as string,
                    EbayUserName = row["cEbayUserName"] as string,
                    VariationenAktiv = Gesetzt("nVariationenAktiv"),
                    Fehler = Gesetzt("nFehler"),
                    Preise = Gesetzt("nPreise"),
                    Angebotsmenge = Gesetzt("nAngebotsmenge"),
                    Kategorie = Gesetzt("nKategorie"),
                    Versand = Gesetzt("nVersand"),
                    Rueckgabe = Gesetzt("nRueckgabe"),
                    Zahlungsarten = Gesetzt("nZahlungsarten"),
                    BilderOderBeschreibung = Gesetzt("nBilderOderBeschreibung"),
                    VarkombisPreis = Gesetzt("nVarkombisPreis"),
                    VarkombisNichtPreis = Gesetzt("nVarkombisNichtPreis"),
                    Fahrzeugverwendungsliste = Gesetzt("nFahrzeugverwendungsliste"),
                    Rest = Gesetzt("nRest")
                };
            }).ToList();
        }
    }
}
