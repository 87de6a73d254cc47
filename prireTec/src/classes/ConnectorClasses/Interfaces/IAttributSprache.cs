namespace prireTec.classes.ConnectorClasses.Interfaces
{
    /// <summary>
    /// The value of an attribute of a category or an article in a language (tKategorieAttributSprache,
    /// tArtikelAttributSprache): the key of the attribute's row, the language (0: independent of language) and the value.
    /// </summary>
    public interface IAttributSprache
    {
        /// <summary>The key of the attribute's row of the category or article.</summary>
        int Key { get; set; }

        int kSprache { get; set; }

        string cWertVarchar { get; set; }

        void Save();
    }
}
