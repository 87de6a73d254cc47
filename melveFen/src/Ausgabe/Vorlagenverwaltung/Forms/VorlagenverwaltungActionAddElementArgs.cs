/*
 * Bundles an IStandardvorlage with a VorlagenverwaltungVorlagenList for an add action; the
 * constructor stores both references as given, without checks, in get-only properties that never
 * change afterwards.
 */
using CYLATRO.Ausgabe.Vorlagen.Standardvorlagen;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungActionAddElementArgs
    {
        public VorlagenverwaltungActionAddElementArgs(IStandardvorlage vorlage, VorlagenverwaltungVorlagenList vorlagen)
        {
            this.Vorlage = vorlage;
            this.Vorlagen = vorlagen;
        }

        public IStandardvorlage Vorlage { get; }
        public VorlagenverwaltungVorlagenList Vorlagen { get; }
    }
}
