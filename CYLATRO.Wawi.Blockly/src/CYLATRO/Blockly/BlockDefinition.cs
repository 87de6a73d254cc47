using System;
using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Blockly
{
    /// <summary>
    /// A block of the toolbox by its type; Blockly's own blocks take their texts from Blockly's messages.
    /// </summary>
    public class BlockDefinition : IBlockDefinition
    {
        public BlockDefinition(string type)
        {
            Type = type;
        }

        public string Type { get; }

        public IEnumerable<KeyValuePair<string, Func<string>>> LanguagesVariables => Enumerable.Empty<KeyValuePair<string, Func<string>>>();
    }
}
