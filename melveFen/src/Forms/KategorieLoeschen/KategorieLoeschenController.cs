/*
 * Run works in a fixed order. It loads the whole category tree once, builds a path text for every
 * category and the set of ids under the chosen one, and shows the dialog. Only after OK does it
 * write anything: first the warehouse check, then the articles that would lose their last
 * category, then the subcategories, and last the category rows. Teilbaum and Pfad each keep a
 * seen-set, so a parent chain that loops back still ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.DeleteArtikel;
using CYLATRO.Wawi.UserManagement.Contracts;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.KategorieLoeschen
{
    /// <summary>
    /// Deletes a category: <see cref="KategorieLoeschenView"/> asks what happens. A category that a warehouse gives to its
    /// new articles (<see cref="UsedCategoryByWarenlagerEntity"/>) is kept and the warehouses named. Otherwise the
    /// articles that are in no other category are attached to the chosen category or deleted through the container's
    /// <see cref="IArtikelDeleteService"/> (those it refuses are named), the subcategories are deleted too or hung one
    /// level higher, and the categories' rows are removed.
    /// </summary>
    public static class KategorieLoeschenController
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run(int kKategorie)
        {
            var lKategorien = new cylatroKategorieList();
            // The one tree feeds the lookup, the paths and the subtree, so all three agree on the
            // same data.
            lKategorien.initWholeCategoryTree();
            cylatroKategorie oKategorie = lKategorien.lObject.FirstOrDefault(oKat => oKat.kKategorie == kKategorie);
            // An unknown key returns before any dialog is shown, and nothing is changed.
            if (oKategorie == null)
                return;
            var dPfade = lKategorien.lObject.ToDictionary(oKat => oKat.kKategorie, oKat => Pfad(oKat, lKategorien.lObject));
            // Teilbaum yields the category itself first. Count - 1 is therefore the number of
            // direct and indirect subcategories: a category with two children and one grandchild
            // gives 4 ids, and the dialog shows 3.
            List<int> lTeilbaum = Teilbaum(oKategorie).ToList();

            bool bUnterkategorienBehalten, bAmazonBestandNullen, bAmazonAngeboteEntfernen, bWorkflowAusfuehren;
            string cZielkategorie;
            using (IKategorieLoeschenView view = new KategorieLoeschenView())
            {
                // The targets leave out the category and everything below it, sorted by path in
                // the current culture. Keys become invariant text, which is parsed back after OK.
                view.ViewModel = new KategorieLoeschenViewModel(dPfade[kKategorie], lTeilbaum.Count - 1,
                    dPfade.Where(oPfad => !lTeilbaum.Contains(oPfad.Key)).OrderBy(oPfad => oPfad.Value, StringComparer.CurrentCulture)
                        .Select(oPfad => new KeyValuePair<string, string>(oPfad.Key.ToString(CultureInfo.InvariantCulture), oPfad.Value)).ToList());
                // Cancel or the close box leaves before any database write.
                if (view.ShowDialog() != DialogResult.OK)
                    return;
                // The choices are read inside the using block, while the controls still exist.
                bUnterkategorienBehalten = view.DontDeleteSubCategories;
                bAmazonBestandNullen = view.SetAmazonBestandZero;
                bAmazonAngeboteEntfernen = view.RemoveProductsFromAmazon;
                bWorkflowAusfuehren = view.ExecuteWorkflowProductDeleted;
                cZielkategorie = view.AttachToCategory;
            }

            // If the subcategories are kept, only the chosen category is deleted; otherwise the
            // whole subtree is.
            List<int> lZuLoeschen = bUnterkategorienBehalten ? new List<int> { kKategorie } : lTeilbaum;
            // There is one named parameter per id, for example ids 7 and 12 give @kKategorie0 and
            // @kKategorie1. The joined names fill both IN lists below.
            pelriTix[] aKategorien = lZuLoeschen.Select((k, i) => new pelriTix("@kKategorie" + i, k)).ToArray();
            string cKategorien = string.Join(", ", aKategorien.Select(oParameter => oParameter.Name));

            List<UsedCategoryByWarenlagerEntity> lWarenlager = DB.getDataRows(
                    "SELECT tWarenLager.kWarenLager, tWarenLager.cName, tWarenLagerOptionen.kKategorieNeuerArtikel FROM dbo.tWarenLager " +
                    "JOIN dbo.tWarenLagerOptionen ON tWarenLagerOptionen.kWarenLager = tWarenLager.kWarenLager " +
                    "WHERE tWarenLagerOptionen.kKategorieNeuerArtikel IN (" + cKategorien + ")", aKategorien)
                .Rows.Cast<DataRow>().Select(oZeile => new UsedCategoryByWarenlagerEntity
                {
                    kWarenlager = Convert.ToInt32(oZeile["kWarenLager"], CultureInfo.InvariantCulture),
                    WarenlagerName = oZeile["cName"] as string,
                    kKategorieNeuerArtikel = Convert.ToInt32(oZeile["kKategorieNeuerArtikel"], CultureInfo.InvariantCulture)
                }).ToList();
            // This check comes before every write, so a category that a warehouse still uses
            // leaves the database untouched.
            if (lWarenlager.Count > 0)
            {
                // Each warehouse's category is one of lZuLoeschen, so its path is in dPfade.
                MessageBox.Show("Die Kategorie wird nicht gelöscht: diese Lager legen neue Artikel in ihr an:" + Environment.NewLine
                    + string.Join(Environment.NewLine, lWarenlager.Select(oLager => oLager.WarenlagerName + " (" + dPfade[oLager.kKategorieNeuerArtikel] + ")")),
                    "Kategorie löschen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only articles in at least one deleted category and in none outside them are chosen.
            // DISTINCT counts an article in two deleted categories once.
            List<int> lArtikel = DB.getDataRows(
                    "SELECT DISTINCT kArtikel FROM dbo.tKategorieArtikel WHERE kKategorie IN (" + cKategorien + ") " +
                    "AND kArtikel NOT IN (SELECT kArtikel FROM dbo.tKategorieArtikel WHERE kKategorie NOT IN (" + cKategorien + "))", aKategorien)
                .Rows.Cast<DataRow>().Select(oZeile => Convert.ToInt32(oZeile["kArtikel"], CultureInfo.InvariantCulture)).ToList();
            // The "(Artikel löschen)" entry has an empty key, which fails to parse. That case, and
            // any key of 0 or below, takes the delete branch.
            if (int.TryParse(cZielkategorie, NumberStyles.Integer, CultureInfo.InvariantCulture, out int kZielkategorie) && kZielkategorie > 0)
            {
                // Articles that are also in another category are not in lArtikel and keep their
                // other links untouched.
                foreach (int kArtikel in lArtikel)
                    DB.executeCommandSQL("INSERT INTO dbo.tKategorieArtikel (kKategorie, kArtikel) VALUES (@kKategorie, @kArtikel)",
                        new pelriTix("@kKategorie", kZielkategorie), new pelriTix("@kArtikel", kArtikel));
            }
            else if (lArtikel.Count > 0)
            {
                // With no affected articles, the delete service is not called.
                LoescheArtikel(lArtikel, bAmazonBestandNullen, bAmazonAngeboteEntfernen, bWorkflowAusfuehren);
            }

            // Only the direct children move to the deleted category's parent; grandchildren stay
            // under their own parent. This runs before the delete loop, so the children no longer
            // point at a row that is about to go.
            if (bUnterkategorienBehalten)
                DB.executeCommandSQL("UPDATE dbo.tKategorie SET kOberKategorie = @kOberKategorie WHERE kOberKategorie = @kKategorie",
                    new pelriTix("@kOberKategorie", oKategorie.kOberKategorie), new pelriTix("@kKategorie", kKategorie));
            // Each category is removed in its own transaction, dependent rows before the
            // tKategorie row. XACT_ABORT rolls a failing batch back as a whole.
            foreach (int kZuLoeschen in lZuLoeschen)
                DB.executeCommandSQL(
                    "SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                    "DELETE FROM dbo.tKategorieArtikel WHERE kKategorie = @kKategorie; " +
                    "DELETE FROM dbo.tKategorieSprache WHERE kKategorie = @kKategorie; " +
                    "DELETE FROM dbo.tKategorieShop WHERE kKategorie = @kKategorie; " +
                    "DELETE FROM dbo.tKategorieAttributSprache WHERE kKategorieAttribut IN (SELECT kKategorieAttribut FROM dbo.tKategorieAttribut WHERE kKategorie = @kKategorie); " +
                    "DELETE FROM dbo.tKategorieAttribut WHERE kKategorie = @kKategorie; " +
                    "DELETE FROM dbo.tkategoriepict WHERE kKategorie = @kKategorie; " +
                    "DELETE FROM dbo.tKategorie WHERE kKategorie = @kKategorie; " +
                    "COMMIT TRANSACTION",
                    new pelriTix("@kKategorie", kZuLoeschen));
        }

        /// <summary>Deletes the articles through the delete service; those it refuses are named and kept.</summary>
        private static void LoescheArtikel(List<int> lArtikel, bool bAmazonBestandNullen, bool bAmazonAngeboteEntfernen, bool bWorkflowAusfuehren)
        {
            var resolver = new InstanceResolver();
            var artikelDeleteService = resolver.GetInstance<IArtikelDeleteService>();
            // All three dialog flags go into every article's options alike.
            List<ArtikelDeleteOptions> lOptionen = artikelDeleteService.GetArtikelToDeleteWithArtikelnummer(lArtikel.Select(kArtikel => new ArtikelKey(kArtikel)).ToHashSet())
                .Select(oArtikel => new ArtikelDeleteOptions(oArtikel.ArtikelKey, oArtikel.Artikelnummer, bAmazonBestandNullen, bAmazonAngeboteEntfernen, bWorkflowAusfuehren))
                .ToList();
            var dErgebnisse = artikelDeleteService.DeleteArtikel(lOptionen, resolver.GetInstance<IUserAccountService>().CurrentUser.BenutzerKey);
            // An article counts as refused if any single result in its list failed. For example,
            // two results with one failure keep the article.
            List<string> lBehalten = lOptionen.Where(oOptionen => !dErgebnisse[oOptionen.ArtikelKey].All(oResult => oResult.Success))
                .Select(oOptionen => oOptionen.Artikelnummer).ToList();
            // Refused articles are only reported. Their category links are still removed by the
            // delete loop in Run.
            if (lBehalten.Count > 0)
                MessageBox.Show("Diese Artikel können nicht gelöscht werden und bleiben ohne Kategorie:" + Environment.NewLine + string.Join(Environment.NewLine, lBehalten),
                    "Kategorie löschen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>The category and all categories below it.</summary>
        private static IEnumerable<int> Teilbaum(cylatroKategorie oKategorie)
        {
            // The walk is depth-first with a stack. Because the method is lazy, nothing runs until
            // the caller enumerates it.
            var lGesehen = new HashSet<int>();
            var oOffen = new Stack<cylatroKategorie>(new[] { oKategorie });
            while (oOffen.Count > 0)
            {
                cylatroKategorie oNaechste = oOffen.Pop();
                // A category reached a second time is skipped, which also ends a loop in the
                // parent links.
                if (!lGesehen.Add(oNaechste.kKategorie))
                    continue;
                yield return oNaechste.kKategorie;
                foreach (cylatroKategorie oUnter in oNaechste.UnterKategorien)
                    oOffen.Push(oUnter);
            }
        }

        /// <summary>The names from the top level down to the category, joined by " > ".</summary>
        private static string Pfad(cylatroKategorie oKategorie, List<cylatroKategorie> lAlle)
        {
            // The walk climbs parent keys until none matches or an id repeats. For example,
            // "Kleidung" below "Mode" gives "Mode > Kleidung".
            var lNamen = new List<string> { oKategorie.cName };
            var lGesehen = new HashSet<int> { oKategorie.kKategorie };
            cylatroKategorie oOber = lAlle.FirstOrDefault(oKat => oKat.kKategorie == oKategorie.kOberKategorie);
            while (oOber != null && lGesehen.Add(oOber.kKategorie))
            {
                lNamen.Insert(0, oOber.cName);
                cylatroKategorie oAktuell = oOber;
                oOber = lAlle.FirstOrDefault(oKat => oKat.kKategorie == oAktuell.kOberKategorie);
            }
            return string.Join(" > ", lNamen);
        }
    }
}
