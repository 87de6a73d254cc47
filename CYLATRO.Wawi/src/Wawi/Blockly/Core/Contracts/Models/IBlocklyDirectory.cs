using CYLATRO.Keys;
using CYLATRO.Wawi.Blockly.Core.Contracts.Keys;

namespace CYLATRO.Wawi.Blockly.Core.Contracts.Models
{
    /// <summary>
    /// A folder of Blockly scripts; a top folder has no parent.
    /// </summary>
    public interface IBlocklyDirectory : IBlocklyItem, IKeyReferenceEntity<BlocklyDirectoryKey>
    {
        KeyReference<BlocklyDirectoryKey> ParentDirectoryKey { get; }
    }
}
