/*
 * Sprache entry for the template filter; its shared Alle instance, built with id 0 and a name from
 * VorlagenVerwaltungResources, heads every AlleSprachen list in VorlagenverwaltungFilter.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Properties;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    internal sealed class VorlagenverwaltungSprache : VorlagenverwaltungNamedValue
    {
        public static VorlagenverwaltungSprache Alle { get; } = new VorlagenverwaltungSprache(0, VorlagenVerwaltungResources.VorlagenverwaltungSprache_Alle_Alle_Sprachen);

        public VorlagenverwaltungSprache(int id, string name)
            : base(id, name)
        {
        }
    }
}
