namespace CYLATRO.Wawi.Contracts.FileHandling.TransferObjects
{
    /// <summary>
    /// A file to keep in the database, before and after its upload.
    /// </summary>
    public interface IFile
    {
        /// <summary>Its name with its extension.</summary>
        string FileName { get; }

        byte[] Data { get; }
    }
}
