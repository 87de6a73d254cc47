/*
 * Wraps one VorlagenverwaltungVorlagenBinaerList, taken by the constructor and returned unchanged
 * by a read-only property. The type is marked Obsolete, so the compiler warns wherever it is used.
 */
using System;
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    [Obsolete]
    sealed class VorlagenverwaltungBinaerActionImportElementArgs
    {
        /// <summary>
        /// This is set only in the constructor and never reassigned. The constructor does not check
        /// for null, so a null list is stored as given.
        /// </summary>
        readonly VorlagenverwaltungVorlagenBinaerList _vorlagen;

        public VorlagenverwaltungBinaerActionImportElementArgs(VorlagenverwaltungVorlagenBinaerList vorlagen)
        {
            _vorlagen = vorlagen;
        }

        public VorlagenverwaltungVorlagenBinaerList Vorlagen
        {
            get { return _vorlagen; }
        }
    }
}
