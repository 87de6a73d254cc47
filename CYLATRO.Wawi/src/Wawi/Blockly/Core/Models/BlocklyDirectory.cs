/*
 * Holds a Blockly folder's key, its parent's key and its name, and records whether the name
 * changed after construction; constructor values count as loaded, not changed.
 */
using CYLATRO.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;

namespace CYLATRO.Wawi.Blockly.Core.Models
{
    /// <summary>
    /// A folder of Blockly scripts (dbo.tBlocklyVerzeichnis); renaming it marks it changed.
    /// </summary>
    public class BlocklyDirectory : IBlocklyDirectory
    {
        private string _name;

        public BlocklyDirectory(BlocklyDirectoryKey key, BlocklyDirectoryKey parentDirectoryKey, string name)
        {
            Key = key;
            // A null parent key leaves ParentDirectoryKey null, which marks a top folder.
            ParentDirectoryKey = parentDirectoryKey == null ? null : new KeyReference<BlocklyDirectoryKey>(parentDirectoryKey);
            _name = name;
        }

        public BlocklyDirectoryKey Key { get; internal set; }

        public KeyReference<BlocklyDirectoryKey> ParentDirectoryKey { get; internal set; }

        public string Name
        {
            get => _name;
            set
            {
                // The |= keeps the flag once set: renaming "A" to "B" and back to "A" leaves
                // IsChanged true, while assigning the same name never sets it.
                IsChanged |= _name != value;
                _name = value;
            }
        }

        public bool IsChanged { get; internal set; }
    }
}
