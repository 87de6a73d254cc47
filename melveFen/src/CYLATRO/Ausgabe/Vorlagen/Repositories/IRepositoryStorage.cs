using System;
using System.Collections.Generic;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// Where the items of the template repository are kept: the database, a template file, and the decorators between
    /// them (caching, compression, logging, transaction).
    /// </summary>
    public interface IRepositoryStorage
    {
        /// <summary>All items, without their data.</summary>
        IList<RepositoryItem> GetAllItems();

        /// <summary>The item with its data; null where there is none.</summary>
        RepositoryItem GetItem(Guid id);

        void CreateOrUpdateItem(RepositoryItem item);

        void DeleteItem(Guid id);
    }
}
