using CYLATRO.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Keys;

namespace CYLATRO.Wawi.Blockly.Core.Contracts.Models
{
    /// <summary>
    /// A Blockly script in its folder: its blocks as XML and its debug and verbose switches.
    /// </summary>
    public interface IBlocklyScript : IBlocklyItem, IKeyReferenceEntity<BlocklyScriptKey>
    {
        KeyReference<BlocklyDirectoryKey> DirectoryKey { get; }

        string Data { get; set; }

        bool Debug { get; set; }

        bool Verbose { get; set; }
    }
}
