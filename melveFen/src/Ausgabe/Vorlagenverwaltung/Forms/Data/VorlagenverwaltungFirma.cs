/*
 * Firma entry for the template filter; its shared Alle instance, built with id 0 and a resource
 * name, heads every AlleFirmen list in VorlagenverwaltungFilter.
 */
using melveFen.Classes.Ausgabe;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data
{
    internal sealed class VorlagenverwaltungFirma : VorlagenverwaltungNamedValue
    {
        public static VorlagenverwaltungFirma Alle { get; } = new VorlagenverwaltungFirma(0, CoreAusgabeResources.VorlagenverwaltungFirma_Alle_Alle_Firmen);

        public VorlagenverwaltungFirma(int id, string name)
            : base(id, name)
        {
        }
    }
}
