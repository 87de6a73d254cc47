/*
 * Wraps the integer key of a Blockly folder as a SimpleIdentityKey, whose GetIdentifier hands back
 * that same number.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Blockly.Core.Contracts.Keys
{
    /// <summary>
    /// The key of a folder of Blockly scripts.
    /// </summary>
    public class BlocklyDirectoryKey : SimpleIdentityKey
    {
        public BlocklyDirectoryKey(int kDirectory)
        {
            this.kDirectory = kDirectory;
        }

        /// <summary>
        /// Marks kDirectory as the data-annotation key; only subclasses can set it.
        /// </summary>
        [Key]
        public int kDirectory { get; protected set; }

        public override int GetIdentifier()
        {
            return kDirectory;
        }
    }
}
