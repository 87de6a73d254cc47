namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tDownload.
    /// </summary>
    public class cylatroDownloadList : cylatroObjectList<cylatroDownload>
    {
        /// <summary>Alle Downloads.</summary>
        public static cylatroDownloadList FindAll()
        {
            return CreateAndFill<cylatroDownloadList>("SELECT * FROM dbo.tDownload", true);
        }
    }
}
