using System.Collections.Generic;
using CYLATRO.Database.Entities.Dbo;

namespace CYLATRO.Database.Repositories.Dbo
{
    /// <summary>
    /// Reads and writes the logging configuration of the kinds of sync session (dbo.tLoggingConfiguration), each call
    /// on a new connection of the factory.
    /// </summary>
    public sealed class LoggingConfigurationRepository
    {
        private readonly DbConnectionFactory _factory;

        public LoggingConfigurationRepository(DbConnectionFactory factory)
        {
            _factory = factory;
        }

        /// <summary>The stored configuration of every kind that has one.</summary>
        public IList<LoggingConfigurationEntity> FindAll()
        {
            using (var connection = _factory())
            {
                return connection.FindAll<LoggingConfigurationEntity>();
            }
        }

        /// <summary>Writes the changed rows back by their kind.</summary>
        public void Update(IEnumerable<LoggingConfigurationEntity> entities)
        {
            using (var connection = _factory())
            {
                DbConnectionExtensionsType.Update(connection, entities);
            }
        }

        /// <summary>Inserts the rows of kinds that had none, each under its kind.</summary>
        public void Create(IEnumerable<LoggingConfigurationEntity> entities)
        {
            using (var connection = _factory())
            {
                DbConnectionExtensionsType.DatabaseConnectionFactory(connection).Create(entities);
            }
        }
    }
}
