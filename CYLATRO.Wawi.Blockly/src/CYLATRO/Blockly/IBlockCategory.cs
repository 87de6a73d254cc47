using System.Collections.Generic;

namespace CYLATRO.Blockly
{
    /// <summary>
    /// A category of the toolbox with its blocks.
    /// </summary>
    public interface IBlockCategory
    {
        IEnumerable<IBlockDefinition> BlockDefinitions { get; }
    }
}
