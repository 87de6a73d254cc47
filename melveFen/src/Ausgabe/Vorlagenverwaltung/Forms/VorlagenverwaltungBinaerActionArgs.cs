/*
 * Pairs a VorlagenverwaltungVorlagenBinaerList with an array of VorlagenverwaltungVorlageBinaer
 * elements; the array is kept by reference, so changes the caller makes to it show through
 * Elemente.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungBinaerActionArgs
    {
        public VorlagenverwaltungBinaerActionArgs(VorlagenverwaltungVorlagenBinaerList vorlagen, VorlagenverwaltungVorlageBinaer[] elemente)
        {
            this.Vorlagen = vorlagen;
            this.Elemente = elemente;
        }

        public VorlagenverwaltungVorlagenBinaerList Vorlagen { get; }
        public VorlagenverwaltungVorlageBinaer[] Elemente { get; }
    }
}
