/*
 * Loads every feature, value, name row and value text row with four queries, then groups them in
 * memory. Values are grouped per feature through a lookup, texts per value and language into
 * column dictionaries, and names per feature and language. The result is a MerkmalList. Its
 * SyncToDatabase deletes removed features, renumbers the rest by list position and syncs those
 * that changed. The standard language key is read once and cached.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.classes.Models.Merkmale.WerteEditor;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace prireTec.classes.Models.Merkmale.MerkmalEditor
{
    /// <summary>
    /// Liest die Merkmale aus tMerkmal mit ihren Namen (tMerkmalSprache) und ihren Werten (tMerkmalWert,
    /// tMerkmalWertSprache); die Liste schreibt, was sich geändert hat.
    /// </summary>
    public sealed class MerkmalEditorRepository : IMerkmalEditorRepository
    {
        private int? _kStandardSprache;

        /// <summary>
        /// Read on first use and kept for the life of this repository instance.
        /// </summary>
        private int StandardSprache => _kStandardSprache ??= cylatroSpracheusedList.Standard.kSprache;

        public SimpleDeltaBindingList<IMerkmalEditorModel> GetMerkmale()
        {
            var lMerkmale = new cylatroObjectList<cylatroMerkmal>();
            // The key breaks ties between equal nSort values, so the list order is stable.
            lMerkmale.fillListFromDB("SELECT * FROM dbo.tMerkmal ORDER BY nSort, kMerkmal", true);
            var lWerte = new cylatroObjectList<cylatroMerkmalwert>();
            lWerte.fillListFromDB("SELECT * FROM dbo.tMerkmalWert ORDER BY nSort, kMerkmalWert", true);
            List<DataRow> lNamen = DB.getDataRows("SELECT kMerkmal, kSprache, cName FROM dbo.tMerkmalSprache").Rows.Cast<DataRow>().ToList();
            // The column list comes from MerkmalWert.Spalten, so the query and the per-language
            // dictionaries name the same columns.
            List<DataRow> lWertTexte = DB.getDataRows("SELECT kMerkmalWert, kSprache, " + string.Join(", ", MerkmalWert.Spalten) + " FROM dbo.tMerkmalWertSprache").Rows.Cast<DataRow>().ToList();

            // Each value's text rows are found by scanning all text rows. ToDictionary expects at
            // most one row per language and throws on a duplicate. A NULL column becomes ""
            // through Convert.ToString.
            ILookup<int, IWerteEditorModel> lWerteJeMerkmal = lWerte.ToLookup(w => w.kMerkmal, w =>
            {
                List<DataRow> lTexte = lWertTexte.Where(r => Convert.ToInt32(r["kMerkmalWert"]) == w.kMerkmalWert).ToList();
                return (IWerteEditorModel)new MerkmalWert(w, StandardSprache,
                    lTexte.ToDictionary(r => Convert.ToInt32(r["kSprache"]), r => MerkmalWert.Spalten.ToDictionary(c => c, c => Convert.ToString(r[c]))));
            });
            // The lookup returns an empty sequence for a feature without values, so such a feature
            // gets an empty list.
            return new MerkmalList(lMerkmale.Select(m => (IMerkmalEditorModel)new Merkmal(m, StandardSprache,
                lNamen.Where(r => Convert.ToInt32(r["kMerkmal"]) == m.kMerkmal).ToDictionary(r => Convert.ToInt32(r["kSprache"]), r => Convert.ToString(r["cName"])),
                lWerteJeMerkmal[m.kMerkmal].ToList())).ToList());
        }

        /// <summary>
        /// The new record has key 0, so the Merkmal constructor marks it changed. Only the
        /// standard-language name is set.
        /// </summary>
        public IMerkmalEditorModel NeuesMerkmal(string cName) =>
            new Merkmal(new cylatroMerkmal { nMehrfachauswahl = 0 }, StandardSprache, new Dictionary<int, string> { [StandardSprache] = cName ?? "" }, new List<IWerteEditorModel>());

        /// <summary>
        /// An unsaved feature (Pk 0) short-circuits to false without a query. The count is compared
        /// as the string "0".
        /// </summary>
        public bool WirdVerwendet(IMerkmalEditorModel merkmal) =>
            merkmal.Pk > 0 && DB.getScalar("SELECT COUNT(*) FROM dbo.tArtikelMerkmal WHERE kMerkmal = @kMerkmal", new pelriTix("@kMerkmal", merkmal.Pk)) != "0";

        public bool WirdVerwendet(IWerteEditorModel wert) =>
            wert.Pk > 0 && DB.getScalar("SELECT COUNT(*) FROM dbo.tArtikelMerkmal WHERE kMerkmalWert = @kMerkmalWert", new pelriTix("@kMerkmalWert", wert.Pk)) != "0";

        /// <summary>
        /// Die Merkmale in ihrer Reihenfolge; <see cref="SyncToDatabase"/> löscht die entfernten und schreibt die
        /// geänderten mit ihren Werten, die Sortierung nach der Reihenfolge der Liste.
        /// </summary>
        private sealed class MerkmalList : SimpleDeltaBindingList<IMerkmalEditorModel>
        {
            public MerkmalList(IList<IMerkmalEditorModel> lMerkmale)
                : base(lMerkmale)
            {
            }

            public override void SyncToDatabase()
            {
                // Features removed from the list are deleted only if they have a key.
                foreach (Merkmal oMerkmal in lDeletedItems.OfType<Merkmal>().Where(m => m.Pk > 0))
                {
                    oMerkmal.Loeschen();
                }

                for (int i = 0; i < Count; i++)
                {
                    // Sort marks a feature changed only when its number moves, so HasChanged then
                    // includes features that were only reordered.
                    this[i].Sort = i + 1;
                    if (this[i].HasChanged)
                        ((Merkmal)this[i]).SyncToDatabase();
                }

                // Every changed feature has just been written above, so the added and modified
                // sets are cleared before the base sync runs.
                lAddedItems.Clear();
                lModifiedItems.Clear();
                base.SyncToDatabase();
            }
        }
    }
}
