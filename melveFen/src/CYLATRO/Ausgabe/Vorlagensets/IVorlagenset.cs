namespace CYLATRO.Ausgabe.Vorlagensets
{
    /// <summary>
    /// A set of output templates, such as the label form of a shipping method.
    /// </summary>
    public interface IVorlagenset
    {
        int Id { get; }

        string Name { get; }

        Vorlagensettyp Vorlagensettyp { get; }

        /// <summary>True for the set that its type uses unless another is chosen.</summary>
        bool IstStandard { get; }
    }
}
