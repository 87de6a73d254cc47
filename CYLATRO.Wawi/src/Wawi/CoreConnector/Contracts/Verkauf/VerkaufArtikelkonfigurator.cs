using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Verkauf
{
    /// <summary>
    /// The configuration of an order position that the sales side hands to the configurator (036
    /// CYLATRO_KonfigOrder, as XML): the configured article (<see cref="Vaterposition" />), its chosen components,
    /// and the order's currency, language, customer group, customer and shop that prices and discounts depend on.
    /// </summary>
    public class VerkaufArtikelkonfigurator
    {
        public VerkaufArtikelkonfiguratorPosition Vaterposition { get; set; } = new VerkaufArtikelkonfiguratorPosition();

        public List<VerkaufArtikelkonfiguratorPosition> Positionen { get; } = new List<VerkaufArtikelkonfiguratorPosition>();

        /// <summary>The ISO code of the order's currency.</summary>
        public string WaehrungIso { get; set; }

        public SpracheKey Sprache { get; set; } = new SpracheKey(0);

        public KundenGruppeKey Kundengruppe { get; set; } = new KundenGruppeKey();

        public KundeKey Kunde { get; set; }

        /// <summary>The shop of the order (kShop, 0 for the program itself).</summary>
        public int Shop { get; set; }

        /// <summary>True once the configurator was confirmed, false when it was cancelled.</summary>
        public bool IstNeu { get; set; }

        /// <summary>The configuration as the XML that <see cref="FromXml" /> reads.</summary>
        public string ToXml()
        {
            return new XElement("Artikelkonfiguration",
                new XAttribute("cWaehrung", WaehrungIso ?? string.Empty),
                new XAttribute("kSprache", Sprache?.kSprache ?? 0),
                new XAttribute("kKundengruppe", Kundengruppe?.kKundenGruppe ?? 0),
                new XAttribute("kKunde", Kunde?.kKunde ?? 0),
                new XAttribute("kShop", Shop),
                new XAttribute("nNeu", IstNeu ? 1 : 0),
                Vaterposition.ToXml("Vaterposition"),
                Positionen.Select(p => p.ToXml("Position"))).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>The configuration of the XML of the sales side; an empty text gives an empty configuration.</summary>
        public static VerkaufArtikelkonfigurator FromXml(string cXml)
        {
            var konfiguration = new VerkaufArtikelkonfigurator();
            if (string.IsNullOrWhiteSpace(cXml))
            {
                return konfiguration;
            }

            XElement wurzel = XElement.Parse(cXml);
            konfiguration.WaehrungIso = (string)wurzel.Attribute("cWaehrung");
            konfiguration.Sprache = new SpracheKey((int?)wurzel.Attribute("kSprache") ?? 0);
            konfiguration.Kundengruppe = new KundenGruppeKey((int?)wurzel.Attribute("kKundengruppe") ?? 0);
            konfiguration.Kunde = new KundeKey((int?)wurzel.Attribute("kKunde") ?? 0);
            konfiguration.Shop = (int?)wurzel.Attribute("kShop") ?? 0;
            konfiguration.IstNeu = ((int?)wurzel.Attribute("nNeu") ?? 0) == 1;
            XElement vater = wurzel.Element("Vaterposition");
            if (vater != null)
            {
                konfiguration.Vaterposition = VerkaufArtikelkonfiguratorPosition.FromXml(vater);
            }
            konfiguration.Positionen.AddRange(wurzel.Elements("Position").Select(VerkaufArtikelkonfiguratorPosition.FromXml));
            return konfiguration;
        }
    }
}
