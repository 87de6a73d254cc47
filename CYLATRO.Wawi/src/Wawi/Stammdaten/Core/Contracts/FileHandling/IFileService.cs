using System;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.FileHandling.TransferObjects;

namespace CYLATRO.Wawi.Stammdaten.Core.Contracts.FileHandling
{
    /// <summary>
    /// The files the Wawi keeps in its database (dbo.tFile).
    /// </summary>
    public interface IFileService
    {
        /// <summary>A file of the data, named <paramref name="name" /> with the extension; not kept yet.</summary>
        IFile CreateFile(byte[] data, string name, DateTime date, string extension);

        /// <summary>Keeps the file in the database: its key.</summary>
        Task<FileKey> UploadFileAsync(IFile file);
    }
}
