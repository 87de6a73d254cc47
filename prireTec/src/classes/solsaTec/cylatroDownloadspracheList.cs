namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tDownloadSprache.
    /// </summary>
    public class cylatroDownloadspracheList : cylatroObjectList<cylatroDownloadsprache>
    {
        /// <summary>Die Texte aller Downloads.</summary>
        public static cylatroDownloadspracheList FindAll()
        {
            return CreateAndFill<cylatroDownloadspracheList>("SELECT * FROM dbo.tDownloadSprache", true);
        }
    }
}
