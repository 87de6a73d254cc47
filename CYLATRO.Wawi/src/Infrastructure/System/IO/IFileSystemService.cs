namespace CYLATRO.Infrastructure.System.IO
{
    /// <summary>
    /// The folders of the desktop program.
    /// </summary>
    public interface IFileSystemService
    {
        /// <summary>The folder of the settings of the company the program is logged in to.</summary>
        string CompanySettingsDirectory { get; }
    }
}
