/*
 * Wraps one VorlagenverwaltungVorlagenBausteineList for an add action; unlike the Vorlage add
 * arguments, it carries no element to add, only the list.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungBausteinActionAddElementArgs
    {
        public VorlagenverwaltungBausteinActionAddElementArgs(VorlagenverwaltungVorlagenBausteineList vorlagen)
        {
            this.Vorlagen = vorlagen;
        }

        public VorlagenverwaltungVorlagenBausteineList Vorlagen { get; }
    }
}
