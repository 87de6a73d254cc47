namespace CYLATRO.Wawi.Wawi.CYLATROTranslation
{
    /// <summary>
    /// Keys of texts that the dialog services translate.
    /// </summary>
    public static class TranslationKeys
    {
        /// <summary>The file filter of XML files.</summary>
        public const string FILTER_XML = "FILTER_XML";
    }
}
