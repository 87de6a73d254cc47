/*
 * Loads every free field of one reference type with four queries, for records, names, value lists
 * and product groups, and joins them in memory by attribute key; it also writes the list's changes
 * back. SyncToDatabase renumbers the fields by position, deletes removed stored fields, saves new
 * and changed ones, then calls the base implementation.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using prireTec.classes.Models.Warengruppe;
using prireTec.classes.solsaTec;
using prireTec.Collections;

namespace prireTec.classes.Models.Attribute
{
    /// <summary>
    /// Die eigenen Felder eines Bezugstyps in ihrer Reihenfolge; <see cref="SyncToDatabase"/> löscht die entfernten, schreibt
    /// die neuen und geänderten und nummeriert die Sortierung nach der Reihenfolge der Liste.
    /// </summary>
    public sealed class FreifeldList : SimpleDeltaBindingList<IFreifeld>
    {
        /// <summary>
        /// Shared FROM and WHERE fragment, so the main query and every subquery select the same set
        /// of free fields.
        /// </summary>
        private const string Felder = "FROM tAttribut a WHERE a.nIstFreifeld = 1 AND a.nBezugstyp = @nBezugstyp";

        private FreifeldList(IList<IFreifeld> lFelder)
            : base(lFelder)
        {
        }

        /// <summary>Lädt die eigenen Felder des Bezugstyps mit Namen, Werteliste und Warengruppen.</summary>
        public static FreifeldList Load(cylatroAttributBase.Bezugstyp eBezugstyp)
        {
            var nBezugstyp = new pelriTix("@nBezugstyp", (int)eBezugstyp);
            var lAttribute = new cylatroObjectList<cylatroAttribut>();
            lAttribute.fillListFromDB("SELECT a.* " + Felder + " ORDER BY a.nSortierung, a.kAttribut", true, nBezugstyp);
            // Only language-0 names are read; if a field has several such rows, the first one wins
            // through GroupBy, and a field without one gets an empty name in the final step.
            Dictionary<int, string> dNamen = DB.getDataRows("SELECT s.kAttribut, s.cName FROM tAttributSprache s WHERE s.kSprache = 0 AND s.kAttribut IN (SELECT a.kAttribut " + Felder + ")", nBezugstyp)
                .Rows.Cast<DataRow>().GroupBy(r => System.Convert.ToInt32(r["kAttribut"])).ToDictionary(g => g.Key, g => System.Convert.ToString(g.First()["cName"]));
            // Sorted by nSortierung so each field's lookup group keeps the stored order; ToList in
            // the final step turns the group into the list the Werte setter compares against.
            ILookup<int, string> lWerte = DB.getDataRows("SELECT w.kAttribut, w.cWert FROM tAttributWertliste w WHERE w.kAttribut IN (SELECT a.kAttribut " + Felder + ") ORDER BY w.nSortierung", nBezugstyp)
                .Rows.Cast<DataRow>().ToLookup(r => System.Convert.ToInt32(r["kAttribut"]), r => System.Convert.ToString(r["cWert"]));
            var lGruppen = new cylatroWarengruppeList();
            lGruppen.fillListFromDB("SELECT aw.kAttribut, w.kWarengruppe, w.cName FROM tAttributWarengruppe aw JOIN tWarengruppe w ON w.kWarengruppe = aw.kWarengruppe WHERE aw.kAttribut IN (SELECT a.kAttribut " + Felder + ")", true, nBezugstyp);
            // Rows are grouped by their kAttribut column, so a product group linked to several
            // fields yields one entry per field.
            ILookup<int, IWarengruppe> lGruppenJeFeld = lGruppen.ToLookup(g => g.getInt("kAttribut"), g => (IWarengruppe)new Warengruppe.Warengruppe(g));

            // Lookups return an empty group for missing keys, so fields without values or product
            // groups still load.
            return new FreifeldList(lAttribute.Select(a => (IFreifeld)new Freifeld(a,
                dNamen.TryGetValue(a.kAttribut, out string cName) ? cName : "", lWerte[a.kAttribut].ToList(), lGruppenJeFeld[a.kAttribut])).ToList());
        }

        public override void SyncToDatabase()
        {
            // Sort numbers are 1-based positions, assigned before saving so they are written along
            // with the rest of each field.
            for (int i = 0; i < Count; i++)
            {
                this[i].Sortierung = i + 1;
            }

            // Only fields with a key above 0 are stored; removed fields that were never saved are
            // skipped.
            foreach (Freifeld oFeld in lDeletedItems.OfType<Freifeld>().Where(f => f.FreifeldKey > 0))
            {
                oFeld.Loeschen();
            }

            // New and changed fields are written through the same Speichern.
            foreach (Freifeld oFeld in lAddedItems.Concat(lModifiedItems).OfType<Freifeld>())
            {
                oFeld.Speichern();
            }

            base.SyncToDatabase();
        }
    }
}
