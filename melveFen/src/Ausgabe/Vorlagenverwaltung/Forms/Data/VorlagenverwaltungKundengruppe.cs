/*
 * Kundengruppe entry for the template filter; its shared Alle instance, built with id 0 and a
 * resource name, heads every AlleKundengruppen list in VorlagenverwaltungFilter.
 */
using melveFen.Classes.Ausgabe;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    internal sealed class VorlagenverwaltungKundengruppe : VorlagenverwaltungNamedValue
    {
        public static VorlagenverwaltungKundengruppe Alle { get; } = new VorlagenverwaltungKundengruppe(0, CoreAusgabeResources.VorlagenverwaltungKundengruppe_Alle_Alle_Kundengruppen);

        public VorlagenverwaltungKundengruppe(int id, string name)
            : base(id, name)
        {
        }
    }
}
