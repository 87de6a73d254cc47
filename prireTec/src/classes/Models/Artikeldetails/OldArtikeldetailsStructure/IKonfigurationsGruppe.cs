namespace CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure
{
    /// <summary>
    /// A configuration group of bills of materials, as the article details list it for assignment.
    /// </summary>
    public interface IKonfigurationsGruppe
    {
        string Name { get; }
    }
}
