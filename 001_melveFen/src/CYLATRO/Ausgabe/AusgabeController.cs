using CYLATRO.Ausgabe.Vorlagen.Repositories;
using CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3;
using CYLATRO.Database;
using prireTec;

namespace CYLATRO.Ausgabe
{
    /// <summary>
    /// The output of the program: the templates it prints, mails and saves with, read from the database once and again
    /// after <see cref="Refresh"/>.
    /// </summary>
    public sealed class AusgabeController
    {
        public static AusgabeController Instance { get; } = new AusgabeController();

        private IVorlageRepository _vorlagen;

        private AusgabeController()
        {
        }

        /// <summary>The templates of the output.</summary>
        public IVorlageRepository Vorlagen => _vorlagen ??= new Vlg3VorlageRepository(
            new CompressionRepositoryDecorator(
                new CachingRepositoryDecorator(CachingRepositoryDecorator.GetDefaultCachePath(), new DatabaseRepository(new DatabaseConnection(DB.ConnectionFactory(), true)))));

        /// <summary>Drops the templates read, after the template management saved.</summary>
        public void Refresh()
        {
            _vorlagen = null;
        }
    }
}
