using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// Creates the repositories of template files (.vlg3).
    /// </summary>
    public sealed class RepositoryFactory
    {
        public static RepositoryFactory Instance { get; } = new RepositoryFactory();

        private RepositoryFactory()
        {
        }

        /// <summary>A template file to write; it is written when the repository is disposed.</summary>
        /// <param name="overwriteFile">True where an existing file is replaced; false adds to it.</param>
        public Vlg3VorlageRepository CreateVlg3ZipRepository(string dateiname, bool overwriteFile)
        {
            return new Vlg3VorlageRepository(new Vlg3ZipRepository(dateiname, overwriteFile));
        }

        /// <summary>The templates of a template file's content.</summary>
        public Vlg3VorlageRepository CreateVlg3ZipRepository(byte[] content)
        {
            return new Vlg3VorlageRepository(new Vlg3ZipRepository(content));
        }
    }
}
