namespace melveFen.Forms.Allgemein.SEOEditor
{
    /// <summary>
    /// A controller of the search engine metadata editor, which shows the metadata of one language at a time.
    /// </summary>
    public interface ISEOEditorController
    {
        /// <summary>Shows and edits the metadata of the language.</summary>
        void ChangeSprachePK(int usedSprachePk);
    }
}
