/*
 * Holds one attribute name for a fixed language key; only the name can change, and it raises a
 * change notification only when the new value differs, which Attribut listens to in order to
 * report name edits.
 */
using CYLATRO.Shared.Patterns.Observable;

namespace prireTec.classes.Models.Attribute
{
    /// <summary>
    /// Der Name eines Attributs in einer Sprache (tAttributSprache).
    /// </summary>
    public sealed class AttributSprache : ObservableObject, IAttributSprache
    {
        private string _cName;

        public AttributSprache(int kSprache, string cName)
        {
            SpracheKey = kSprache;
            _cName = cName;
        }

        public int SpracheKey { get; }

        public string AttributName
        {
            get => _cName;
            set
            {
                if (_cName == value) return;
                _cName = value;
                RaisePropertyChanged();
            }
        }
    }
}
