namespace CYLATRO.Data.Contracts.Keys
{
    /// <summary>
    /// The named layouts the program keeps (dbo.tUserLayout, by KeyName); the first commit names them but not their
    /// stored names, which are chosen here.
    /// </summary>
    public static class DefinedNamedLayouts
    {
        public static readonly ListViewLayoutKey ArtikelVerwaltungEigenschaftFilterSettingsLayoutKey =
            new ListViewLayoutKey("ArtikelVerwaltungEigenschaftFilterSettings", "ArtikelVerwaltungEigenschaftFilterSettings");
    }
}
