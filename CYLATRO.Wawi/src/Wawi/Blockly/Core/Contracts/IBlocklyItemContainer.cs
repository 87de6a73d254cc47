using System.Collections.Generic;
using CYLATRO.Wawi.Blockly.Core.Contracts.Models;

namespace CYLATRO.Wawi.Blockly.Core.Contracts
{
    /// <summary>
    /// The Blockly scripts and folders being edited, with what was changed since they were loaded.
    /// </summary>
    public interface IBlocklyItemContainer : IEnumerable<IBlocklyItem>
    {
        bool IsChanged { get; }

        /// <summary>
        /// A new folder, in <paramref name="parentDirectory"/> or at the top.
        /// </summary>
        IBlocklyDirectory CreateDirectory(IBlocklyDirectory parentDirectory = null);

        /// <summary>
        /// A new script in <paramref name="directory"/>.
        /// </summary>
        IBlocklyScript CreateScript(IBlocklyDirectory directory);

        void Remove(IEnumerable<IBlocklyItem> items);
    }
}
