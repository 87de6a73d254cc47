namespace CYLATRO.Ausgabe.Vorlagen
{
    /// <summary>An attachment of the mails of a template.</summary>
    public interface IVorlageAnhang
    {
        string Name { get; }
    }
}
