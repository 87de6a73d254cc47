/*
 * Describes one node of a validation tree: an element name, how often that element may occur (the
 * validator treats Max -1 as unlimited), and the options for its children.
 */
namespace melveFen.Classes.Auftragsimport;

public class ValidationOption
{
    public ValidationOption(string notename, int min = 1, int max = 1, params ValidationOption[] childrens)
    {
        this.Notename = notename;
        this.Min = min;
        this.Max = max;
        this.Childrens = childrens.ToList();
    }

    public string Notename { get; }

    public List<ValidationOption> Childrens { get; }

    public int Min { get; set; }

    public int Max { get; set; }
}
