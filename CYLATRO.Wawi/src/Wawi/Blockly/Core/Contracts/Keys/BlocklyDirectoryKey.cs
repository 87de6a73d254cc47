using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Blockly.Core.Contracts.Keys
{
    /// <summary>
    /// The key of a folder of Blockly scripts.
    /// </summary>
    public class BlocklyDirectoryKey : SimpleIdentityKey
    {
        public BlocklyDirectoryKey(int kBlocklyDirectory)
        {
            this.kBlocklyDirectory = kBlocklyDirectory;
        }

        public int kBlocklyDirectory { get; protected set; }

        public override int GetIdentifier()
        {
            return kBlocklyDirectory;
        }
    }
}
