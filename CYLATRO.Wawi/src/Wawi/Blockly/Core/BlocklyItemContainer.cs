/*
 * Holds the loaded scripts and folders in memory and records edits for
 * BlocklyItemRepository.SaveAsync. New items get keys counting down from -1, and a key below zero
 * is what marks an item as unsaved. Removing a saved item queues it in Removed. IsChanged tells
 * whether a save would write anything.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Blockly.Core.Contracts;
using CYLATRO.Wawi.Blockly.Core.Contracts.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;
using CYLATRO.Wawi.Blockly.Core.Models;

namespace CYLATRO.Wawi.Blockly.Core
{
    /// <summary>
    /// The Blockly scripts and folders loaded by <see cref="BlocklyItemRepository" />. A new item gets a key below 0
    /// until it is saved; a removed item that was saved before is kept to be deleted.
    /// </summary>
    public class BlocklyItemContainer : IBlocklyItemContainer
    {
        private readonly List<IBlocklyItem> _items;
        /// <summary>
        /// Starts at 0 and is decremented before use, so the first new item gets -1 and the next
        /// -2; new keys stay below zero.
        /// </summary>
        private int _lastNewKey;

        public BlocklyItemContainer(IEnumerable<IBlocklyItem> items)
        {
            _items = items.ToList();
        }

        internal List<IBlocklyItem> Removed { get; } = new List<IBlocklyItem>();

        /// <summary>
        /// Any queued removal, any new item or any item flagging itself changed makes the container
        /// changed.
        /// </summary>
        public bool IsChanged => Removed.Any() || _items.Any(item => IsNew(item)
                                                                     || (item as BlocklyDirectory)?.IsChanged == true
                                                                     || (item as BlocklyScript)?.IsChanged == true);

        public IBlocklyDirectory CreateDirectory(IBlocklyDirectory parentDirectory = null)
        {
            var directory = new BlocklyDirectory(new BlocklyDirectoryKey(--_lastNewKey), parentDirectory?.Key, string.Empty);
            _items.Add(directory);
            return directory;
        }

        public IBlocklyScript CreateScript(IBlocklyDirectory directory)
        {
            // The folder is dereferenced, so a script always needs one, while CreateDirectory
            // accepts a null parent and then makes a top-level folder.
            var script = new BlocklyScript(new BlocklyScriptKey(--_lastNewKey), directory.Key, string.Empty, string.Empty, false, false);
            _items.Add(script);
            return script;
        }

        public void Remove(IEnumerable<IBlocklyItem> items)
        {
            // The input is copied first, so passing this container itself does not break the loop
            // while items are taken out.
            foreach (var item in items.ToList())
            {
                // Only held, saved items are queued for deletion; a new item simply disappears,
                // and removing an item twice queues it once, because the second Remove returns
                // false.
                if (_items.Remove(item) && !IsNew(item))
                {
                    Removed.Add(item);
                }
            }
        }

        /// <summary>
        /// Anything that is not a script is cast to a folder, so an item of any other type throws
        /// InvalidCastException.
        /// </summary>
        internal static bool IsNew(IBlocklyItem item) =>
            item is IBlocklyScript script ? script.Key.kScript < 0 : ((IBlocklyDirectory)item).Key.kDirectory < 0;

        public IEnumerator<IBlocklyItem> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
