/*
 * Wraps one VorlagenverwaltungVorlagenBinaerList for an add action; the list reference is stored
 * as given, with no null check.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungBinaerActionAddElementArgs
    {
        public VorlagenverwaltungBinaerActionAddElementArgs(VorlagenverwaltungVorlagenBinaerList vorlagen)
        {
            this.Vorlagen = vorlagen;
        }

        public VorlagenverwaltungVorlagenBinaerList Vorlagen { get; }
    }
}
