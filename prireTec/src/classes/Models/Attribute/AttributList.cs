/*
 * Loads all attributes that are not free fields for one reference type, fetches their names and
 * shops in two further queries matched to the attributes by key, and writes the list's changes
 * back. SyncToDatabase renumbers the items by position, deletes removed stored attributes, saves
 * new and changed ones, then calls the base implementation.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace prireTec.classes.Models.Attribute
{
    /// <summary>
    /// Die Attribute eines Bezugstyps in ihrer Reihenfolge; <see cref="SyncToDatabase"/> löscht die entfernten, schreibt
    /// die neuen und geänderten und nummeriert die Sortierung nach der Reihenfolge der Liste.
    /// </summary>
    public sealed class AttributList : SimpleDeltaBindingList<IAttribut>
    {
        private const string Attribute = "FROM tAttribut a WHERE a.nIstFreifeld = 0 AND a.nBezugstyp = @nBezugstyp";

        private AttributList(IList<IAttribut> lAttribute)
            : base(lAttribute)
        {
        }

        /// <summary>Lädt die Attribute des Bezugstyps mit ihren Namen und Shops.</summary>
        public static AttributList Load(cylatroAttributBase.Bezugstyp eBezugstyp)
        {
            var nBezugstyp = new pelriTix("@nBezugstyp", (int)eBezugstyp);
            var lAttribute = new cylatroObjectList<cylatroAttribut>();
            lAttribute.fillListFromDB("SELECT a.* " + Attribute + " ORDER BY a.nSortierung, a.kAttribut", true, nBezugstyp);
            // Names are sorted by language key, so each attribute's names arrive in that order; an
            // attribute without rows gets an empty group, which the Attribut constructor fills
            // with one empty name.
            ILookup<int, IAttributSprache> lNamen = DB.getDataRows("SELECT s.kAttribut, s.kSprache, s.cName FROM tAttributSprache s WHERE s.kAttribut IN (SELECT a.kAttribut " + Attribute + ") ORDER BY s.kSprache", nBezugstyp)
                .Rows.Cast<DataRow>().ToLookup(r => System.Convert.ToInt32(r["kAttribut"]), r => (IAttributSprache)new AttributSprache(System.Convert.ToInt32(r["kSprache"]), System.Convert.ToString(r["cName"])));
            // Shop keys are grouped per attribute; attributes without shops receive an empty
            // group.
            ILookup<int, int> lShops = DB.getDataRows("SELECT s.kAttribut, s.kShop FROM tAttributShop s WHERE s.kAttribut IN (SELECT a.kAttribut " + Attribute + ")", nBezugstyp)
                .Rows.Cast<DataRow>().ToLookup(r => System.Convert.ToInt32(r["kAttribut"]), r => System.Convert.ToInt32(r["kShop"]));

            return new AttributList(lAttribute.Select(a => (IAttribut)new Attribut(a, lNamen[a.kAttribut], lShops[a.kAttribut])).ToList());
        }

        public override void SyncToDatabase()
        {
            // Positions become 1-based sort numbers, e.g. the third item gets 3; this runs before
            // saving so the new numbers are written, and the setter raises a change only where the
            // number differs.
            for (int i = 0; i < Count; i++)
            {
                this[i].Sortierung = i + 1;
            }

            // Removed attributes without a key above 0 were never stored and are skipped.
            foreach (Attribut oAttribut in lDeletedItems.OfType<Attribut>().Where(a => a.AttributKey > 0))
            {
                oAttribut.Loeschen();
            }

            foreach (Attribut oAttribut in lAddedItems.Concat(lModifiedItems).OfType<Attribut>())
            {
                oAttribut.Speichern();
            }

            base.SyncToDatabase();
        }
    }
}
