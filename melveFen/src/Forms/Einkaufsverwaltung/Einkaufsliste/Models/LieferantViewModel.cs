/*
 * Immutable pair of supplier id and name, where ToString returns the name for display.
 */
namespace melveFen.Forms.Einkaufsverwaltung.Einkaufsliste.Models
{
    public class LieferantViewModel
    {
        private readonly int _id;
        private readonly string _name;

        public LieferantViewModel(int id, string name)
        {
            _id = id;
            // A null name becomes empty, so Name and ToString never return null.
            _name = name ?? string.Empty;
        }

        public int Id => _id;

        public string Name => _name;

        public override string ToString()
        {
            return Name;
        }
    }
}
