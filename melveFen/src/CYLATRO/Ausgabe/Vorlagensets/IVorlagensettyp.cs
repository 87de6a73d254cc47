namespace CYLATRO.Ausgabe.Vorlagensets
{
    /// <summary>
    /// What the template management shows of a node: a template set, or the type of template sets itself.
    /// </summary>
    public interface IVorlagensettyp : System.ComponentModel.INotifyPropertyChanged
    {
        Vorlagensettyp Vorlagensettyp { get; }

        string Name { get; }
    }
}
