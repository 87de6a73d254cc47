using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using prireTec;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.ArtikelVerwaltung.KategorienSelector
{
    /// <summary>
    /// The content of the category selector: the Wawi's category tree (tKategorie, top categories under 0) named in the
    /// standard language, and the categories chosen in it.
    /// </summary>
    public class KategorienSelectorViewModel : IContentController
    {
        public List<KategorieKnoten> Wurzeln { get; } = new List<KategorieKnoten>();

        public bool AllowMultiSelection { get; set; }

        /// <summary>The keys of the chosen categories, in the order they were chosen.</summary>
        public List<int> Ausgewaehlt { get; } = new List<int>();

        public object ContentViewModel => this;

        /// <summary>Loads the tree: each category under its parent, each level in the tree's order.</summary>
        public void Initialize()
        {
            Wurzeln.Clear();
            var kategorien = new cylatroKategorieList();
            kategorien.initWholeCategoryTree();
            var namen = new cylatroKategoriespracheList();
            namen.fillListFromDB("SELECT * FROM tKategorieSprache WHERE kSprache = @kSprache", true,
                new pelriTix("@kSprache", cylatroSpracheusedList.Standard.kSprache));
            var nameJeKategorie = namen.lObject.GroupBy(n => n.kKategorie).ToDictionary(g => g.Key, g => g.First().cName);

            KategorieKnoten Knoten(cylatroKategorie kategorie)
            {
                nameJeKategorie.TryGetValue(kategorie.kKategorie, out var name);
                var knoten = new KategorieKnoten(kategorie.kKategorie, name ?? kategorie.cName);
                knoten.Unterkategorien.AddRange(kategorie.UnterKategorien.Select(Knoten));
                return knoten;
            }

            Wurzeln.AddRange(kategorien.lObject.Where(k => k.kOberKategorie == 0).Select(Knoten));
        }

        /// <summary>Chooses the category or takes the choice back; with a single choice it replaces the one before.</summary>
        public void Waehle(int kKategorie, bool gewaehlt)
        {
            Ausgewaehlt.Remove(kKategorie);
            if (!gewaehlt)
            {
                return;
            }

            if (!AllowMultiSelection)
            {
                Ausgewaehlt.Clear();
            }

            Ausgewaehlt.Add(kKategorie);
        }
    }
}
