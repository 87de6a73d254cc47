/*
 * Immutable id-and-name pair offered as a warehouse choice. ToString gives the shown text, and a
 * null name becomes an empty string.
 */
namespace melveFen.Forms.Beschaffungsverwaltung.Einkaufsliste.Models
{
    public class WarenlagerViewModel
    {
        public WarenlagerViewModel(int id, string name)
        {
            Id = id;
            Name = name ?? string.Empty;
        }

        public int Id { get; }
        public string Name { get; }

        public override string ToString() => Name;
    }
}
