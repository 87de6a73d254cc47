/*
 * Wraps the integer key of a Blockly script as a SimpleIdentityKey; GetIdentifier returns that
 * number unchanged.
 */
using System.ComponentModel.DataAnnotations;
using CYLATRO.Shared.TransferObject.Identity;

namespace CYLATRO.Wawi.Blockly.Core.Contracts.Keys
{
    /// <summary>
    /// The key of a Blockly script.
    /// </summary>
    public class BlocklyScriptKey : SimpleIdentityKey
    {
        public BlocklyScriptKey(int kScript)
        {
            this.kScript = kScript;
        }

        /// <summary>
        /// Marks kScript as the data-annotation key; only subclasses can set it.
        /// </summary>
        [Key]
        public int kScript { get; protected set; }

        public override int GetIdentifier()
        {
            return kScript;
        }
    }
}
