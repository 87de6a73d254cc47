/*
 * Reads every ProductTakeBackEntity row through the connection handed in, which the repository
 * does not own.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Database.Entities.Ebay;

namespace CYLATRO.Database.Repositories.Ebay
{
    /// <summary>
    /// Reads the rows of <see cref="ProductTakeBackEntity"/> through one connection.
    /// </summary>
    public sealed class ProductTakeBackRepository : IDisposable
    {
        private IDatabaseConnection _connection;

        public ProductTakeBackRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IList<ProductTakeBackEntity> FindAll()
        {
            return _connection.FindAll<ProductTakeBackEntity>();
        }

        /// <summary>
        /// Dispose only drops the reference and leaves the connection to its caller, so this
        /// instance is finished afterwards.
        /// </summary>
        public void Dispose()
        {
            _connection = null;
        }
    }
}
