using CYLATRO.Ausgabe.Vorlagensets;

namespace CYLATRO.Ausgabe.Vorlagen.Standardvorlagen
{
    /// <summary>A template that the program ships, from which a new template of its kind starts.</summary>
    public interface IStandardvorlage
    {
        string Name { get; }

        Vorlagensettyp Vorlagensettyp { get; }

        Vorlagentypen Vorlagentyp { get; }
    }
}
