/*
 * Lieferant entry for the template filter; its shared Alle instance, built with id 0 and a
 * resource name, heads every AlleLieferanten list in VorlagenverwaltungFilter.
 */
using melveFen.Classes.Ausgabe;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    internal sealed class VorlagenverwaltungLieferant : VorlagenverwaltungNamedValue
    {
        public static VorlagenverwaltungLieferant Alle { get; } = new VorlagenverwaltungLieferant(0, CoreAusgabeResources.VorlagenverwaltungLieferant_Alle_Alle_Lieferanten);

        public VorlagenverwaltungLieferant(int id, string name)
            : base(id, name)
        {
        }
    }
}
