using System;
using System.Collections.Generic;

namespace CYLATRO.Blockly
{
    /// <summary>
    /// A block of the toolbox with its texts by message key, read when the page is built.
    /// </summary>
    public interface IBlockDefinition
    {
        IEnumerable<KeyValuePair<string, Func<string>>> LanguagesVariables { get; }
    }
}
