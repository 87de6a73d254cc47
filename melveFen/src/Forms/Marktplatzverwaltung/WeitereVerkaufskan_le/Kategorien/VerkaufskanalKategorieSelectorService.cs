// Stand-in: the choice of a further channel's shop category (the marketplace window's "assign article" of an offer without a category); the first commit holds no such dialog under any name, and no file names the channels' categories' table: a plain window titled with its name, from which no category is chosen.
using System.Windows.Forms;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;
using CYLATRO.Wawi.Scx.Contracts.Kategorien;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Kategorien
{
    /// <summary>
    /// Lets the user pick a category of a further channel's shop (registered by MelveFenModule; the marketplace window's
    /// offer action "assign article" asks it for an offer that has no category).
    /// </summary>
    public class VerkaufskanalKategorieSelectorService : IVerkaufskanalKategorieSelectorService
    {
        public IScxKategorieAuswahl SelectScxCategory(ScxShopKey scxShopKey)
        {
            // Stand-in: a plain window titled with the dialog's name; it offers no category, so the answer carries none (0),
            // the case the caller hands on as "no identifier".
            using (var dialog = new Form { Text = "VerkaufskanalKategorieSelector" })
            {
                dialog.ShowDialog();
            }

            return new KeineKategorie();
        }

        private class KeineKategorie : IScxKategorieAuswahl
        {
            public ScxCategoryKey ScxCategoryKey { get; } = new ScxCategoryKey(0);
        }
    }
}
