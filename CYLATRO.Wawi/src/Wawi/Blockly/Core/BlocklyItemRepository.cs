/*
 * Maps the two Blockly tables to a BlocklyItemContainer and back. GetContainerAsync reads every
 * folder row and script row on a worker thread into a new container. SaveAsync takes a container
 * made by this class, sends its removals, inserts and updates through one batch on one connection,
 * then writes the database keys back into the in-memory items and clears their change flags and
 * the removal list, so the same container can be edited and saved again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Database;
using CYLATRO.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts;
using CYLATRO.Wawi.Blockly.Core.Contracts.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;
using CYLATRO.Wawi.Blockly.Core.Models;

namespace CYLATRO.Wawi.Blockly.Core
{
    /// <summary>
    /// Keeps the Blockly scripts and their folders in dbo.tBlocklyScript and dbo.tBlocklyVerzeichnis
    /// (sql/Blockly.sql). Saving writes all changes of a container in one transaction: removed items are deleted, new
    /// folders inserted parents first (their scripts and subfolders then point at the new keys), changed items
    /// updated. Each call opens a connection of the factory that the container hands in.
    /// </summary>
    public class BlocklyItemRepository : IBlocklyItemRepository
    {
        private const string SelectDirectoriesSql = "SELECT kBlocklyVerzeichnis, kVaterVerzeichnis, cName FROM dbo.tBlocklyVerzeichnis";
        private const string SelectScriptsSql = "SELECT kBlocklyScript, kBlocklyVerzeichnis, cName, cDaten, nDebug, nVerbose FROM dbo.tBlocklyScript";
        /// <summary>
        /// OUTPUT INSERTED returns the key the database assigned, which ExecuteScalar&lt;int&gt;
        /// reads back in place of the negative in-memory key.
        /// </summary>
        private const string InsertDirectorySql = "INSERT INTO dbo.tBlocklyVerzeichnis (kVaterVerzeichnis, cName) OUTPUT INSERTED.kBlocklyVerzeichnis VALUES (@kVaterVerzeichnis, @cName)";
        private const string UpdateDirectorySql = "UPDATE dbo.tBlocklyVerzeichnis SET cName = @cName WHERE kBlocklyVerzeichnis = @kBlocklyVerzeichnis";
        private const string DeleteDirectorySql = "DELETE FROM dbo.tBlocklyVerzeichnis WHERE kBlocklyVerzeichnis = @kBlocklyVerzeichnis";
        private const string InsertScriptSql = "INSERT INTO dbo.tBlocklyScript (kBlocklyVerzeichnis, cName, cDaten, nDebug, nVerbose) OUTPUT INSERTED.kBlocklyScript VALUES (@kBlocklyVerzeichnis, @cName, @cDaten, @nDebug, @nVerbose)";
        private const string UpdateScriptSql = "UPDATE dbo.tBlocklyScript SET kBlocklyVerzeichnis = @kBlocklyVerzeichnis, cName = @cName, cDaten = @cDaten, nDebug = @nDebug, nVerbose = @nVerbose WHERE kBlocklyScript = @kBlocklyScript";
        private const string DeleteScriptSql = "DELETE FROM dbo.tBlocklyScript WHERE kBlocklyScript = @kBlocklyScript";

        /// <summary>
        /// Called once per load or save; each connection is disposed when that call ends.
        /// </summary>
        private readonly Func<IDatabaseConnection> _connectionFactory;

        public BlocklyItemRepository(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        public Task<IBlocklyItemContainer> GetContainerAsync(CancellationToken cancellationToken = default)
        {
            // The token only stops Task.Run from starting the work; once started, the queries do
            // not watch it.
            return Task.Run<IBlocklyItemContainer>(() =>
            {
                using (var connection = _connectionFactory())
                {
                    // A NULL kVaterVerzeichnis becomes a null parent key, which means a top-level
                    // folder; the Select is lazy but runs when the container is built, still
                    // inside the using.
                    var directories = connection.Query<DirectoryRow>(SelectDirectoriesSql).ToList()
                        .Select(row => new BlocklyDirectory(new BlocklyDirectoryKey(row.kBlocklyVerzeichnis),
                            row.kVaterVerzeichnis == null ? null : new BlocklyDirectoryKey(row.kVaterVerzeichnis.Value), row.cName));
                    var scripts = connection.Query<ScriptRow>(SelectScriptsSql).ToList()
                        .Select(row => new BlocklyScript(new BlocklyScriptKey(row.kBlocklyScript), new BlocklyDirectoryKey(row.kBlocklyVerzeichnis),
                            row.cName, row.cDaten, row.nDebug, row.nVerbose));
                    return new BlocklyItemContainer(directories.Cast<IBlocklyItem>().Concat(scripts));
                }
            }, cancellationToken);
        }

        public Task SaveAsync(IBlocklyItemContainer container, CancellationToken cancellationToken = default)
        {
            return Task.Run(() =>
            {
                // The cast needs this class's container, because only it has Removed; any other
                // implementation throws InvalidCastException.
                var items = (BlocklyItemContainer)container;
                var directories = items.OfType<BlocklyDirectory>().ToList();
                var scripts = items.OfType<BlocklyScript>().ToList();
                using (var connection = _connectionFactory())
                using (var batch = connection.BeginBatch())
                {
                    // Removed scripts are deleted first, then removed folders, each by its saved
                    // key.
                    foreach (var script in items.Removed.OfType<BlocklyScript>())
                    {
                        batch.ExecuteNonQuery(DeleteScriptSql, new { kBlocklyScript = script.Key.kScript });
                    }

                    foreach (var directory in items.Removed.OfType<BlocklyDirectory>())
                    {
                        batch.ExecuteNonQuery(DeleteDirectorySql, new { kBlocklyVerzeichnis = directory.Key.kDirectory });
                    }

                    var newDirectories = directories.Where(BlocklyItemContainer.IsNew).ToList();
                    // Inserts new folders parents first: each pass takes a new folder whose parent
                    // is absent or already saved (key above 0). Example: new folder -1 under saved
                    // folder 5 and new folder -2 under -1; the first pass inserts -1, gets, say,
                    // 12 and points -2 at 12, so the next pass can insert -2. Every new folder's
                    // chain of parents must reach a saved folder or the top within this container,
                    // or First throws InvalidOperationException.
                    while (newDirectories.Any())
                    {
                        var directory = newDirectories.First(d => d.ParentDirectoryKey == null || d.ParentDirectoryKey.Reference.kDirectory > 0);
                        var key = new BlocklyDirectoryKey(batch.ExecuteScalar<int>(InsertDirectorySql,
                            new { kVaterVerzeichnis = directory.ParentDirectoryKey?.Reference.kDirectory, cName = directory.Name }));
                        // Children of the folder just inserted, first folders and then scripts,
                        // are pointed at the real key so later inserts and updates write it.
                        foreach (var child in directories.Where(d => d.ParentDirectoryKey?.Reference == directory.Key))
                        {
                            child.ParentDirectoryKey = new KeyReference<BlocklyDirectoryKey>(key);
                        }

                        foreach (var script in scripts.Where(s => s.DirectoryKey.Reference == directory.Key))
                        {
                            script.DirectoryKey = new KeyReference<BlocklyDirectoryKey>(key);
                        }

                        // The key is replaced only after the children were matched against the old
                        // negative key; clearing IsChanged keeps the update loop below from
                        // writing this folder again.
                        directory.Key = key;
                        directory.IsChanged = false;
                        newDirectories.Remove(directory);
                    }

                    // Only the name is written; the parent column is not part of this update.
                    foreach (var directory in directories.Where(d => d.IsChanged))
                    {
                        batch.ExecuteNonQuery(UpdateDirectorySql, new { kBlocklyVerzeichnis = directory.Key.kDirectory, cName = directory.Name });
                        directory.IsChanged = false;
                    }

                    // By now every DirectoryKey holds a saved folder key, because new folders were
                    // inserted above; new scripts are inserted, changed saved scripts updated.
                    foreach (var script in scripts.Where(s => BlocklyItemContainer.IsNew(s) || s.IsChanged))
                    {
                        // One parameter object serves both statements; kBlocklyScript is only read
                        // by the update.
                        var values = new
                        {
                            kBlocklyScript = script.Key.kScript,
                            kBlocklyVerzeichnis = script.DirectoryKey.Reference.kDirectory,
                            cName = script.Name,
                            cDaten = script.Data,
                            nDebug = script.Debug,
                            nVerbose = script.Verbose,
                        };
                        if (BlocklyItemContainer.IsNew(script))
                        {
                            // The returned key replaces the negative one, so IsNew is false for
                            // this script from now on.
                            script.Key = new BlocklyScriptKey(batch.ExecuteScalar<int>(InsertScriptSql, values));
                        }
                        else
                        {
                            batch.ExecuteNonQuery(UpdateScriptSql, values);
                        }

                        script.IsChanged = false;
                    }
                }

                // Cleared only after the batch has been disposed without an exception; if the work
                // throws, the removals stay queued.
                items.Removed.Clear();
            }, cancellationToken);
        }

        /// <summary>
        /// Property names match the selected column names, so each row maps column to property by
        /// name.
        /// </summary>
        public sealed class DirectoryRow
        {
            public int kBlocklyVerzeichnis { get; set; }

            public int? kVaterVerzeichnis { get; set; }

            public string cName { get; set; }
        }

        /// <summary>
        /// nDebug and nVerbose are read as bool, and the same values go back to the insert and
        /// update.
        /// </summary>
        public sealed class ScriptRow
        {
            public int kBlocklyScript { get; set; }

            public int kBlocklyVerzeichnis { get; set; }

            public string cName { get; set; }

            public string cDaten { get; set; }

            public bool nDebug { get; set; }

            public bool nVerbose { get; set; }
        }
    }
}
