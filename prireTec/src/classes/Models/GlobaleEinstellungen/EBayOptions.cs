using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.GlobaleEinstellungen
{
    /// <summary>
    /// Die globalen eBay-Einstellungen (ebay_einstellungen, kEbayEinstellungen = 1): beim Anlegen gelesen, im Speicher
    /// geändert und mit <see cref="SyncToDatabase"/> gespeichert; fehlt der Datensatz, legt das Speichern ihn an.
    /// </summary>
    public sealed class EBayOptions
    {
        private readonly cylatroEbay_einstellungen _einstellungen;
        private readonly cylatroEbay_einstellungen _gespeichert;

        public EBayOptions()
        {
            _einstellungen = new cylatroEbay_einstellungen(1);
            if (_einstellungen.kEbayEinstellungen == 0)
            {
                _einstellungen = new cylatroEbay_einstellungen { kEbayEinstellungen = 1 };
            }

            _gespeichert = new cylatroEbay_einstellungen();
            _gespeichert.fillFromCylatroObject(_einstellungen);
        }

        /// <summary>
        /// Wahr, sobald eine Einstellung vom gespeicherten Wert abweicht.
        /// </summary>
        public bool HasChanged =>
            UsePremium != _gespeichert.UsePremium ||
            UseGalleryPlus != _gespeichert.UseGalleryPlus ||
            ArtikelNameNutzen != _gespeichert.ArtikelNameNutzen ||
            VersandartPraefixVerwenden != _gespeichert.VersandartPraefixVerwenden ||
            NichtLaufendeLoeschen != _gespeichert.NichtLaufendeLoeschen ||
            AuftraegeAusgabeweg != _gespeichert.AuftraegeAusgabeweg;

        public bool UsePremium { get => _einstellungen.UsePremium; set => _einstellungen.UsePremium = value; }

        public bool UseGalleryPlus { get => _einstellungen.UseGalleryPlus; set => _einstellungen.UseGalleryPlus = value; }

        public bool ArtikelNameNutzen { get => _einstellungen.ArtikelNameNutzen; set => _einstellungen.ArtikelNameNutzen = value; }

        public bool VersandartPraefixVerwenden { get => _einstellungen.VersandartPraefixVerwenden; set => _einstellungen.VersandartPraefixVerwenden = value; }

        public bool NichtLaufendeLoeschen { get => _einstellungen.NichtLaufendeLoeschen; set => _einstellungen.NichtLaufendeLoeschen = value; }

        public cylatroEbay_einstellungen.AuftraegeAusgabewegType AuftraegeAusgabeweg { get => _einstellungen.AuftraegeAusgabeweg; set => _einstellungen.AuftraegeAusgabeweg = value; }

        /// <summary>
        /// Speichert die Einstellungen, wenn sich eine geändert hat; danach gelten sie als gespeichert.
        /// </summary>
        public void SyncToDatabase()
        {
            if (!HasChanged)
            {
                return;
            }

            _einstellungen.Save();
            _gespeichert.fillFromCylatroObject(_einstellungen);
        }
    }
}
