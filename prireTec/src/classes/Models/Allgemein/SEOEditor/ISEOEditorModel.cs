namespace prireTec.classes.Models.Allgemein.SEOEditor
{
    /// <summary>
    /// Die Metadaten für Suchmaschinen (Title-Tag, Meta-Keywords, Meta-Description) in der Sprache
    /// <see cref="SprachePK"/>.
    /// </summary>
    public interface ISEOEditorModel
    {
        int SprachePK { get; set; }

        string MetaTitle { get; set; }

        string MetaKeywords { get; set; }

        string MetaDescription { get; set; }
    }
}
