/*
 * Hands every call on to the storage below unchanged, writing a debug line for each write and
 * delete before passing it on; reads are not logged.
 */
using System;
using System.Collections.Generic;
using log4net;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories
{
    /// <summary>
    /// Logs each write and delete of the template repository (debug level).
    /// </summary>
    public sealed class LoggingRepositoryDecorator : IRepositoryStorage
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(LoggingRepositoryDecorator));

        private readonly IRepositoryStorage _inner;

        public LoggingRepositoryDecorator(IRepositoryStorage inner)
        {
            _inner = inner;
        }

        public IList<RepositoryItem> GetAllItems() => _inner.GetAllItems();

        public RepositoryItem GetItem(Guid id) => _inner.GetItem(id);

        public void CreateOrUpdateItem(RepositoryItem item)
        {
            // Logged before the call, so a write that then throws still shows in the log; null
            // data is logged as 0 bytes.
            Log.Debug($"Vorlagen-Repository: {item.Typ} {item.Id} geschrieben ({item.Data?.Length ?? 0} Bytes)");
            _inner.CreateOrUpdateItem(item);
        }

        public void DeleteItem(Guid id)
        {
            Log.Debug($"Vorlagen-Repository: {id} gelöscht");
            _inner.DeleteItem(id);
        }
    }
}
