namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.ArtikelTyp
{
    /// <summary>
    /// The kind of an article as the article details treat it.
    /// </summary>
    public interface IArtikelDetailsTyp
    {
        /// <summary>Whether the article is the parent of variation combinations.</summary>
        bool IsVarkombiVater { get; }
    }
}
