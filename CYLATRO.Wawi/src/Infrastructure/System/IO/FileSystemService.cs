using System;
using System.IO;
using CYLATRO.Database;

namespace CYLATRO.Infrastructure.System.IO
{
    /// <summary>
    /// The folders of the desktop program: the settings of the company (client database) logged in to, in the user's
    /// application data beside the program's other settings (cylatro-software), made when first asked for.
    /// </summary>
    public class FileSystemService : IFileSystemService
    {
        public string CompanySettingsDirectory =>
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "cylatro-software",
                DbConnectionManager.Current.InitialDatabase ?? string.Empty)).FullName;
    }
}
