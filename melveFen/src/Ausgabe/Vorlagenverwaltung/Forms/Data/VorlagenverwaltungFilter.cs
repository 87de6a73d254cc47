/*
 * Builds choice lists for eight filter dimensions (Mahnstufen, Firmen, Plattformen, Sprachen,
 * Kundengruppen, Warenlager, Lieferanten, Versandarten) from the entries passed to the
 * constructor. For each dimension it keeps the given entries as a fixed Reale list. It also keeps
 * a growable Alle list that starts with that type's shared Alle entry. Each GetXEditMode method
 * hands the Alle list to a RestrictedValuesEditMode, and the matching GetX lookup searches that
 * same list, appending a placeholder when an id or value is unknown. Lookups and edit modes share
 * those lists, so a placeholder added by a lookup is part of the list any later edit mode
 * receives.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Common.Forms.ListView.Common.EditModes;
using CYLATRO.Shared.Extensions;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    internal sealed class VorlagenverwaltungFilter
    {
        /// <summary>
        /// Single-element arrays that hold only the shared Alle entry, one per dimension. As arrays
        /// they have a fixed size, so calling Add on them throws NotSupportedException.
        /// </summary>
        public static IList<VorlagenverwaltungMahnstufe> KeineMahnstufen { get; } = new[] { VorlagenverwaltungMahnstufe.Alle };

        public static IList<VorlagenverwaltungFirma> KeineFirmen { get; } = new[] { VorlagenverwaltungFirma.Alle };

        public static IList<VorlagenverwaltungPlattform> KeinePlattformen { get; } = new[] { VorlagenverwaltungPlattform.Alle };

        public static IList<VorlagenverwaltungSprache> KeineSprachen { get; } = new[] { VorlagenverwaltungSprache.Alle };

        public static IList<VorlagenverwaltungKundengruppe> KeineKundengruppen { get; } = new[] { VorlagenverwaltungKundengruppe.Alle };

        public static IList<VorlagenverwaltungWarenlager> KeineWarenlager { get; } = new[] { VorlagenverwaltungWarenlager.Alle };

        public static IList<VorlagenverwaltungLieferant> KeineLieferanten { get; } = new[] { VorlagenverwaltungLieferant.Alle };

        public static IList<VorlagenverwaltungVersandart> KeineVersandarten { get; } = new[] { VorlagenverwaltungVersandart.Alle };

        public VorlagenverwaltungFilter(
            IEnumerable<VorlagenverwaltungMahnstufe> alleMahnstufen,
            IEnumerable<VorlagenverwaltungFirma> alleFirmen,
            IEnumerable<VorlagenverwaltungPlattform> allePlattformen,
            IEnumerable<VorlagenverwaltungSprache> alleSprachen,
            IEnumerable<VorlagenverwaltungKundengruppe> alleKundengruppen,
            IEnumerable<VorlagenverwaltungWarenlager> alleWarenlager,
            IEnumerable<VorlagenverwaltungLieferant> alleLieferanten,
            IEnumerable<VorlagenverwaltungVersandart> alleVersandarten)
        {
            // Copies each input sequence once into an array, so later reads do not re-run the
            // caller's query. These Reale arrays are fixed in size and never receive placeholders.
            RealeMahnstufen = alleMahnstufen.ToArray();
            RealeFirmen = alleFirmen.ToArray();
            RealePlattformen = allePlattformen.ToArray();
            RealeSprachen = alleSprachen.ToArray();
            RealeKundengruppen = alleKundengruppen.ToArray();
            RealeWarenlager = alleWarenlager.ToArray();
            RealeLieferanten = alleLieferanten.ToArray();
            RealeVersandarten = alleVersandarten.ToArray();

            // Puts the Alle entry first, then the real entries in their given order. Distinct
            // drops repeats under the type's equality, so an Alle instance already among the real
            // entries appears only once. ToList yields a growable list, which AddAndReturn needs;
            // for example, real Firmen A and B give [Alle, A, B].
            AlleMahnstufen = VorlagenverwaltungMahnstufe.Alle.Yield().Concat(RealeMahnstufen).Distinct().ToList();
            AlleFirmen = VorlagenverwaltungFirma.Alle.Yield().Concat(RealeFirmen).Distinct().ToList();
            AllePlattformen = VorlagenverwaltungPlattform.Alle.Yield().Concat(RealePlattformen).Distinct().ToList();
            AlleSprachen = VorlagenverwaltungSprache.Alle.Yield().Concat(RealeSprachen).Distinct().ToList();
            AlleKundengruppen = VorlagenverwaltungKundengruppe.Alle.Yield().Concat(RealeKundengruppen).Distinct().ToList();
            AlleWarenlager = VorlagenverwaltungWarenlager.Alle.Yield().Concat(RealeWarenlager).Distinct().ToList();
            AlleLieferanten = VorlagenverwaltungLieferant.Alle.Yield().Concat(RealeLieferanten).Distinct().ToList();
            AlleVersandarten = VorlagenverwaltungVersandart.Alle.Yield().Concat(RealeVersandarten).Distinct().ToList();
        }

        /// <summary>
        /// Growable lists shared by the edit modes and the lookups; lookups may append placeholders
        /// to them after construction.
        /// </summary>
        public IList<VorlagenverwaltungMahnstufe> AlleMahnstufen { get; }

        public IList<VorlagenverwaltungFirma> AlleFirmen { get; }

        public IList<VorlagenverwaltungPlattform> AllePlattformen { get; }

        public IList<VorlagenverwaltungSprache> AlleSprachen { get; }

        public IList<VorlagenverwaltungKundengruppe> AlleKundengruppen { get; }

        public IList<VorlagenverwaltungWarenlager> AlleWarenlager { get; }

        public IList<VorlagenverwaltungLieferant> AlleLieferanten { get; }

        public IList<VorlagenverwaltungVersandart> AlleVersandarten { get; }

        /// <summary>
        /// The entries exactly as passed in, without Alle and without any placeholder a lookup
        /// adds.
        /// </summary>
        public IList<VorlagenverwaltungMahnstufe> RealeMahnstufen { get; }

        public IList<VorlagenverwaltungFirma> RealeFirmen { get; }

        public IList<VorlagenverwaltungPlattform> RealePlattformen { get; }

        public IList<VorlagenverwaltungSprache> RealeSprachen { get; }

        public IList<VorlagenverwaltungKundengruppe> RealeKundengruppen { get; }

        public IList<VorlagenverwaltungWarenlager> RealeWarenlager { get; }

        public IList<VorlagenverwaltungLieferant> RealeLieferanten { get; }

        public IList<VorlagenverwaltungVersandart> RealeVersandarten { get; }

        public ListViewEditMode GetMahnstufeEditMode()
        {
            // Each call builds a new edit mode over the current AlleMahnstufen list, including any
            // values GetMahnstufe has appended before.
            return new RestrictedValuesEditMode(AlleMahnstufen);
        }

        /// <summary>
        /// Compares each Id with value through string.Equals. On no match it creates a
        /// VorlagenverwaltungMahnstufe from the value, appends it to AlleMahnstufen and returns it,
        /// so repeated calls with the same value return the same instance.
        /// </summary>
        public VorlagenverwaltungMahnstufe GetMahnstufe(string value)
        {
            return AlleMahnstufen.FirstOrDefault(item => string.Equals(item.Id, value))
                ?? AddAndReturn(AlleMahnstufen, new VorlagenverwaltungMahnstufe(value));
        }

        public ListViewEditMode GetFirmaEditMode()
        {
            return new RestrictedValuesEditMode(AlleFirmen);
        }

        /// <summary>
        /// GetValueOrDefault turns a null id into 0, the id Alle is built with. For an id with no
        /// entry, say 42, it builds a placeholder Firma with id 42 and a name formatted from a
        /// resource string with 42. It appends that placeholder to AlleFirmen and returns it, so a
        /// second GetFirma(42) finds the same instance.
        /// </summary>
        public VorlagenverwaltungFirma GetFirma(int? id)
        {
            return AlleFirmen.FirstOrDefault(item => item.Id == id.GetValueOrDefault())
                ?? AddAndReturn(AlleFirmen, new VorlagenverwaltungFirma(id.GetValueOrDefault(), string.Format(melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungFilter_GetFirma_Gelöschte_Firma___0_, id)));
        }

        public ListViewEditMode GetPlattformEditMode()
        {
            return new RestrictedValuesEditMode(AllePlattformen);
        }

        /// <summary>
        /// GetPlattform and the lookups below follow the pattern of GetFirma, each with its own
        /// Alle list and its own resource string for the placeholder name.
        /// </summary>
        public VorlagenverwaltungPlattform GetPlattform(int? id)
        {
            return AllePlattformen.FirstOrDefault(item => item.Id == id.GetValueOrDefault())
                ?? AddAndReturn(AllePlattformen, new VorlagenverwaltungPlattform(id.GetValueOrDefault(), string.Format(melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungFilter_GetPlattform_Gelöschte_Plattform___0_, id)));
        }

        public ListViewEditMode GetSpracheEditMode()
        {
            return new RestrictedValuesEditMode(AlleSprachen);
        }

        public VorlagenverwaltungSprache GetSprache(int? id)
        {
            return AlleSprachen.FirstOrDefault(item => item.Id == id.GetValueOrDefault())
                ?? AddAndReturn(AlleSprachen, new VorlagenverwaltungSprache(id.GetValueOrDefault(), string.Format(melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungFilter_GetSprache_Gelöschte_Sprache___0_, id)));
        }

        public ListViewEditMode GetKundengruppeEditMode()
        {
            return new RestrictedValuesEditMode(AlleKundengruppen);
        }

        public VorlagenverwaltungKundengruppe GetKundengruppe(int? id)
        {
            return AlleKundengruppen.FirstOrDefault(item => item.Id == id.GetValueOrDefault())
                ?? AddAndReturn(AlleKundengruppen, new VorlagenverwaltungKundengruppe(id.GetValueOrDefault(), string.Format(melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungFilter_GetKundengruppe_Gelöschte_Kundengruppe___0_, id)));
        }

        public ListViewEditMode GetWarenlagerEditMode()
        {
            return new RestrictedValuesEditMode(AlleWarenlager);
        }

        public VorlagenverwaltungWarenlager GetWarenlager(int? id)
        {
            return AlleWarenlager.FirstOrDefault(item => item.Id == id.GetValueOrDefault())
                ?? AddAndReturn(AlleWarenlager, new VorlagenverwaltungWarenlager(id.GetValueOrDefault(), string.Format(melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungFilter_GetWarenlager_Gelöschtes_Warenlager___0_, id)));
        }

        public ListViewEditMode GetLieferantEditMode()
        {
            return new RestrictedValuesEditMode(AlleLieferanten);
        }

        public VorlagenverwaltungLieferant GetLieferant(int? id)
        {
            return AlleLieferanten.FirstOrDefault(item => item.Id == id.GetValueOrDefault())
                ?? AddAndReturn(AlleLieferanten, new VorlagenverwaltungLieferant(id.GetValueOrDefault(), string.Format(melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungFilter_GetLieferant_Gelöschter_Lieferant___0_, id)));
        }

        public ListViewEditMode GetVersandartEditMode()
        {
            return new RestrictedValuesEditMode(AlleVersandarten);
        }

        public VorlagenverwaltungVersandart GetVersandart(int? id)
        {
            return AlleVersandarten.FirstOrDefault(item => item.Id == id.GetValueOrDefault())
                   ?? AddAndReturn(AlleVersandarten, new VorlagenverwaltungVersandart(id.GetValueOrDefault(), string.Format(melveFen.Classes.Ausgabe.CoreAusgabeResources.VorlagenverwaltungFilter_GetVersandart_Gelöschte_Versandart___0_, id)));
        }

        /// <summary>
        /// Appends the item and returns it, so a lookup can fall back to it within one ??
        /// expression. The list must be growable, which holds for the Alle lists built by ToList
        /// but not for the Keine or Reale arrays.
        /// </summary>
        private static T AddAndReturn<T>(IList<T> list, T item)
        {
            list.Add(item);

            return item;
        }
    }
}
