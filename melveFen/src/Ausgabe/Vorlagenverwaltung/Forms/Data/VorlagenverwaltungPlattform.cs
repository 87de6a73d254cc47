/*
 * Plattform entry for the template filter; its shared Alle instance, built with id 0 and a
 * resource name, heads every AllePlattformen list in VorlagenverwaltungFilter.
 */
using melveFen.Classes.Ausgabe;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    internal sealed class VorlagenverwaltungPlattform : VorlagenverwaltungNamedValue
    {
        public static VorlagenverwaltungPlattform Alle { get; } = new VorlagenverwaltungPlattform(0, CoreAusgabeResources.VorlagenverwaltungPlattform_Alle_Alle_Plattformen);

        public VorlagenverwaltungPlattform(int id, string name)
            : base(id, name)
        {
        }
    }
}
