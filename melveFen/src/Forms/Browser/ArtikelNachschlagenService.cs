using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace melveFen.Forms.Browser
{
    /// <summary>
    /// The article lookup on the article picker (<see cref="BrowserGen"/>): it starts with the search given and hands
    /// back the article chosen when the picker is closed with OK.
    /// </summary>
    public class ArtikelNachschlagenService : IArtikelNachschlagenService
    {
        public ArtikelNachschlagenDialogResult ShowDialogForMarktplatzverwaltung(ArtikelNachschlagenOptions options)
        {
            using var browser = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel) { ArtNr = options?.Suchbegriff });
            var confirmed = browser.ShowDialog() == System.Windows.Forms.DialogResult.OK;

            return new ArtikelNachschlagenDialogResult(
                confirmed,
                browser.SelectedArtikel.Select(artikel => (ISelectedArtikel)new SelectedArtikel(new ArtikelKey(artikel.kArtikel))).ToList());
        }

        /// <summary>
        /// The transfer editor's lookup: several articles, each with the quantity entered beside it in the picker's
        /// selection, starting with the search given.
        /// </summary>
        public ArtikelNachschlagenDialogResult ShowDialogForUmlagerung(ArtikelNachschlagenOptions options)
        {
            using var browser = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel) { ArtNr = options?.Suchbegriff, WarenkorbAnzeigen = true });
            var confirmed = browser.ShowDialog() == System.Windows.Forms.DialogResult.OK;

            return new ArtikelNachschlagenDialogResult(
                confirmed,
                browser.SelectedArtikel.Select(artikel => (ISelectedArtikel)new SelectedArtikel(new ArtikelKey(artikel.kArtikel), artikel.GetDoubleOrDefault("fAnzahl", 1.0))).ToList());
        }

        private sealed class SelectedArtikel : ISelectedArtikel
        {
            public SelectedArtikel(ArtikelKey artikelKey, double anzahl = 1.0)
            {
                ArtikelKey = artikelKey;
                Anzahl = anzahl;
            }

            public ArtikelKey ArtikelKey { get; }

            public double Anzahl { get; }
        }
    }
}
