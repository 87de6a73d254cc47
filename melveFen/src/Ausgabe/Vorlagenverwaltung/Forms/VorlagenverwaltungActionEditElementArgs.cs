/*
 * Holds one VorlagenverwaltungVorlage, a VorlagenverwaltungActionEditElementType and a
 * DesignObjectSelectionModes value; the constructor assigns all three unchecked to get-only
 * properties.
 */
using melveFen.Ausgabe.Vorlagenverwaltung.Forms.Data;

namespace melveFen.Ausgabe.Vorlagenverwaltung.Forms
{
    internal sealed class VorlagenverwaltungActionEditElementArgs
    {
        public VorlagenverwaltungActionEditElementArgs(VorlagenverwaltungVorlage vorlage, VorlagenverwaltungActionEditElementType element, DesignObjectSelectionModes selection)
        {
            this.Element = element;
            this.Vorlage = vorlage;
            this.DesignObjectSelection = selection;
        }

        public VorlagenverwaltungVorlage Vorlage { get; }
        public VorlagenverwaltungActionEditElementType Element { get; }

        public DesignObjectSelectionModes DesignObjectSelection { get; }

        /// <summary>
        /// Nested enum, so callers name it through VorlagenverwaltungActionEditElementArgs;
        /// DefaultDesignObject is value 0 and therefore the enum's default.
        /// </summary>
        public enum DesignObjectSelectionModes
        {
            DefaultDesignObject,
            BrowseDesignObject
        }
    }
}
