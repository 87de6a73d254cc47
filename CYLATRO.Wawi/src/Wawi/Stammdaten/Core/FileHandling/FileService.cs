using System;
using System.Threading.Tasks;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Contracts.FileHandling.TransferObjects;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.FileHandling;

namespace CYLATRO.Wawi.Stammdaten.Core.FileHandling
{
    /// <summary>
    /// The files the Wawi keeps in dbo.tFile (kFile, bFile, as the first commit names them); the name goes with the row that
    /// links the file (such as Verkauf.tAuftragFile), as dbo.tFile has no column for it.
    /// </summary>
    public class FileService : IFileService
    {
        /// <summary>The name is <paramref name="name" />.<paramref name="extension" />; the date is the caller's, no column keeps it.</summary>
        public IFile CreateFile(byte[] data, string name, DateTime date, string extension)
        {
            return new DatenbankFile(string.IsNullOrEmpty(extension) ? name : name + "." + extension, data);
        }

        public Task<FileKey> UploadFileAsync(IFile file)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                int kFile = connection.ExecuteScalar<int>("INSERT INTO dbo.tFile (bFile) OUTPUT INSERTED.kFile VALUES (@Data)", new { file.Data });
                return Task.FromResult(new FileKey(kFile));
            }
        }

        private sealed class DatenbankFile : IFile
        {
            public DatenbankFile(string fileName, byte[] data)
            {
                FileName = fileName;
                Data = data;
            }

            public string FileName { get; }

            public byte[] Data { get; }
        }
    }
}
