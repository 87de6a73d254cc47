/*
 * Publishes a fixed set of list view layout keys as shared static fields and lets callers
 * enumerate them in one fixed order. Each field's key and name are the same string. Every instance
 * of the class yields the same five static objects, so enumerating it never builds new keys. A new
 * list key must be added both as a field and to the iterator, or enumeration will not return it.
 */
using System.Collections;
using System.Collections.Generic;

namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// The lists whose user layouts the program keeps (dbo.tUserLayout, by <see cref="ListViewLayoutKey.Name"/>); the
    /// first commit names these lists but not their stored names, which are chosen here.
    /// </summary>
    public class DefinedListViewLayoutKeys : IEnumerable<ListViewLayoutKey>
    {
        /// <summary>
        /// Static readonly fields are initialised before first use and are never reassigned, so
        /// every caller shares these instances.
        /// </summary>
        public static readonly ListViewLayoutKey ArtikelVerwaltungArtikelliste = new ListViewLayoutKey("ArtikelVerwaltungArtikelliste", "ArtikelVerwaltungArtikelliste");

        public static readonly ListViewLayoutKey ArtikelVerwaltungKomponenten = new ListViewLayoutKey("ArtikelVerwaltungKomponenten", "ArtikelVerwaltungKomponenten");

        public static readonly ListViewLayoutKey ArtikelVerwaltungKomponentenVaeter = new ListViewLayoutKey("ArtikelVerwaltungKomponentenVaeter", "ArtikelVerwaltungKomponentenVaeter");

        public static readonly ListViewLayoutKey ArtikelVerwaltungVarkombiKinder = new ListViewLayoutKey("ArtikelVerwaltungVarkombiKinder", "ArtikelVerwaltungVarkombiKinder");

        public static readonly ListViewLayoutKey ArtikelDetailsVarkombisList = new ListViewLayoutKey("ArtikelDetailsVarkombisList", "ArtikelDetailsVarkombisList");

        /// <summary>
        /// This is an iterator, so the keys are produced one at a time as the caller walks the
        /// sequence, always in this order.
        /// </summary>
        public IEnumerator<ListViewLayoutKey> GetEnumerator()
        {
            yield return ArtikelVerwaltungArtikelliste;
            yield return ArtikelVerwaltungKomponenten;
            yield return ArtikelVerwaltungKomponentenVaeter;
            yield return ArtikelVerwaltungVarkombiKinder;
            yield return ArtikelDetailsVarkombisList;
        }

        /// <summary>
        /// Forwards to the generic iterator so non-generic callers, such as a plain foreach over
        /// IEnumerable, get the same five keys.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
