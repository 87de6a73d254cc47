/*
 * Maps a business-object class to the type of template set that prints it; the output elements'
 * default Vorlagensettyp property reads it.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Ausgabe.Vorlagensets;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Classes.Ausgabe.Elemente
{
    /// <summary>The type of template sets that prints business objects of a kind.</summary>
    internal static class AusgabeElementVorlagensettyp
    {
        /// <summary>
        /// Lookup is by exact type, so a class derived from a listed one is not found.
        /// cylatroAuftrag and cylatroBestellung share the Auftrag type, and credit notes map to
        /// Rechnungskorrektur.
        /// </summary>
        private static readonly Dictionary<Type, Vorlagensettyp> Typen = new Dictionary<Type, Vorlagensettyp>
        {
            { typeof(cylatroAuftrag), Vorlagensettyp.Auftrag },
            { typeof(cylatroBestellung), Vorlagensettyp.Auftrag },
            { typeof(cylatroRechnung), Vorlagensettyp.Rechnung },
            { typeof(cylatroGutschrift), Vorlagensettyp.Rechnungskorrektur },
            { typeof(cylatroLieferschein), Vorlagensettyp.Lieferschein },
            { typeof(cylatroMahnung), Vorlagensettyp.Mahnung },
            { typeof(cylatroPickliste), Vorlagensettyp.Pickliste },
            { typeof(cylatroLieferantenbestellung), Vorlagensettyp.Lieferantenbestellung },
            { typeof(cylatroFulfillmentauftrag), Vorlagensettyp.Fulfillmentauftrag }
        };

        /// <summary>Null for a kind that no type of template sets prints.</summary>
        public static Vorlagensettyp Von(Type vorgangTyp)
        {
            // Returns null for any class not in the table; a null argument makes the dictionary
            // throw ArgumentNullException.
            return Typen.TryGetValue(vorgangTyp, out Vorlagensettyp typ) ? typ : null;
        }
    }
}
