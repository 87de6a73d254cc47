/*
 * Migrates the saved list-view layouts of four article-management lists. It loads their
 * tUserLayout rows and rewrites each stored layout text in memory, renaming one term and swapping
 * the column-list element tags. It then writes all rows back with a single Update call.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using prireTec;
using melveFen.Classes.Update.Interface;
using System;
using System.Data.SqlClient;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    using melveFen.Classes.Auftragsimport;

    internal class ArtikellisteNameAenderung_1_4_13_0 : IPostVersionedUpdateTaskGui
    {
        public int Sort => 0;

        public Version StartVersion => new Version(1, 4, 13, 0);

        public void Run(IntPtr ownerHandle)
        {
            using var connection = DB.ConnectionFactory();

            // Selects only the rows whose cName equals one of the four layout key names; rows for
            // any other list stay untouched.
            var userlayouts = connection.Query<cylatroUserlayout>("SELECT * FROM tUserLayout WHERE cName = '" + DefinedListViewLayoutKeys.ArtikelVerwaltungArtikelliste.Name + "' OR cName = '" + DefinedListViewLayoutKeys.ArtikelVerwaltungVarkombiKinder.Name + "' OR cName = '" + DefinedListViewLayoutKeys.ArtikelVerwaltungKomponentenVaeter.Name + "' OR cName = '" + DefinedListViewLayoutKeys.ArtikelVerwaltungKomponenten.Name + "'");

            foreach (var userlayout in userlayouts)
            {
                // Running this again changes nothing: "Variationskindartikel" and "<columns>" do
                // not contain the searched strings, so text that is already converted is left as
                // is.
                var wert = userlayout.cWert.Replace("Variationsartikel", "Variationskindartikel");
                wert = wert.Replace("<columnnames>", "<columns>");
                wert = wert.Replace("</columnnames>", "</columns>");
                userlayout.cWert = wert;
            }

            // The changes exist only on the in-memory objects until this one batch update.
            connection.Update(userlayouts);
        }

        public void RunSilentForTester()
        {
            return;
        }
    }
}
