using System.Globalization;
using System.Xml.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Verkauf
{
    /// <summary>
    /// A position of an article's configuration as the sales side hands it over: the configured article itself or one
    /// of its components (<see cref="Konfigitem" />, 0 for the article itself).
    /// </summary>
    public class VerkaufArtikelkonfiguratorPosition
    {
        public ArtikelKey Artikel { get; set; }

        public decimal VkPreis { get; set; }

        public decimal MwSt { get; set; }

        public decimal Anzahl { get; set; }

        public decimal Rabatt { get; set; }

        public string Artikelname { get; set; }

        public decimal VkNetto { get; set; }

        public string Artikelnummer { get; set; }

        public Positionstyp Positionstyp { get; set; }

        public string Hinweis { get; set; }

        public int Konfigitem { get; set; }

        /// <summary>The position as an XML element named <paramref name="name" />, numbers in the invariant culture.</summary>
        internal XElement ToXml(string name)
        {
            return new XElement(name,
                new XAttribute("kArtikel", Artikel?.kArtikel ?? 0),
                new XAttribute("fVKPreis", VkPreis.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("fMwSt", MwSt.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("fAnzahl", Anzahl.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("fRabatt", Rabatt.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("cName", Artikelname ?? string.Empty),
                new XAttribute("fVKNetto", VkNetto.ToString(CultureInfo.InvariantCulture)),
                new XAttribute("cArtNr", Artikelnummer ?? string.Empty),
                new XAttribute("nType", (int)Positionstyp),
                new XAttribute("cHinweis", Hinweis ?? string.Empty),
                new XAttribute("kKonfigitem", Konfigitem));
        }

        /// <summary>The position of an element that <see cref="ToXml" /> wrote; a missing value stays empty.</summary>
        internal static VerkaufArtikelkonfiguratorPosition FromXml(XElement element)
        {
            decimal Zahl(string name) => decimal.Parse((string)element.Attribute(name) ?? "0", CultureInfo.InvariantCulture);
            return new VerkaufArtikelkonfiguratorPosition
            {
                Artikel = new ArtikelKey((int)Zahl("kArtikel")),
                VkPreis = Zahl("fVKPreis"),
                MwSt = Zahl("fMwSt"),
                Anzahl = Zahl("fAnzahl"),
                Rabatt = Zahl("fRabatt"),
                Artikelname = (string)element.Attribute("cName") ?? string.Empty,
                VkNetto = Zahl("fVKNetto"),
                Artikelnummer = (string)element.Attribute("cArtNr") ?? string.Empty,
                Positionstyp = (Positionstyp)(int)Zahl("nType"),
                Hinweis = (string)element.Attribute("cHinweis") ?? string.Empty,
                Konfigitem = (int)Zahl("kKonfigitem")
            };
        }
    }
}
