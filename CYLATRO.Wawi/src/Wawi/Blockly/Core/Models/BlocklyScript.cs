/*
 * Holds a Blockly script's key, folder key, name, block XML and debug and verbose switches, and
 * records whether any of the four editable values changed after construction. The constructor
 * writes the fields directly, so loaded values are not a change, while every setter goes through
 * Set.
 */
using CYLATRO.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;

namespace CYLATRO.Wawi.Blockly.Core.Models
{
    /// <summary>
    /// A Blockly script in its folder (dbo.tBlocklyScript); a change of its name, blocks or switches marks it changed.
    /// </summary>
    public class BlocklyScript : IBlocklyScript
    {
        private string _name;
        private string _data;
        private bool _debug;
        private bool _verbose;

        public BlocklyScript(BlocklyScriptKey key, BlocklyDirectoryKey directoryKey, string name, string data, bool debug, bool verbose)
        {
            Key = key;
            DirectoryKey = new KeyReference<BlocklyDirectoryKey>(directoryKey);
            _name = name;
            _data = data;
            _debug = debug;
            _verbose = verbose;
        }

        public BlocklyScriptKey Key { get; internal set; }

        public KeyReference<BlocklyDirectoryKey> DirectoryKey { get; internal set; }

        public string Name { get => _name; set => Set(ref _name, value); }

        public string Data { get => _data; set => Set(ref _data, value); }

        public bool Debug { get => _debug; set => Set(ref _debug, value); }

        public bool Verbose { get => _verbose; set => Set(ref _verbose, value); }

        public bool IsChanged { get; internal set; }

        /// <summary>
        /// Compares with object.Equals, so strings compare by content and booleans by value; the
        /// flag only ever turns on here, e.g. Debug false to true to false stays changed.
        /// </summary>
        private void Set<T>(ref T field, T value)
        {
            IsChanged |= !Equals(field, value);
            field = value;
        }
    }
}
