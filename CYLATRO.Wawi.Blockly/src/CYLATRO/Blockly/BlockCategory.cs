using System.Collections.Generic;

namespace CYLATRO.Blockly
{
    /// <summary>
    /// A category of the toolbox: its name's message key, its colour and its blocks, or the blocks Blockly fills in
    /// itself (custom: VARIABLE, PROCEDURE).
    /// </summary>
    public class BlockCategory : IBlockCategory
    {
        public BlockCategory(string nameKey, string colour, string custom, params BlockDefinition[] blockDefinitions)
        {
            NameKey = nameKey;
            Colour = colour;
            Custom = custom;
            BlockDefinitions = blockDefinitions;
        }

        public string NameKey { get; }

        public string Colour { get; }

        public string Custom { get; }

        public IEnumerable<IBlockDefinition> BlockDefinitions { get; }
    }
}
