namespace CYLATRO.Ausgabe.Vorlagensets
{
    /// <summary>
    /// A set of output templates, such as the label form of a shipping method.
    /// </summary>
    public interface IVorlagenset
    {
        int Id { get; }
    }
}
