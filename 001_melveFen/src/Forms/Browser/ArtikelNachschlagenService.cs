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

        private sealed class SelectedArtikel : ISelectedArtikel
        {
            public SelectedArtikel(ArtikelKey artikelKey)
            {
                ArtikelKey = artikelKey;
            }

            public ArtikelKey ArtikelKey { get; }
        }
    }
}
