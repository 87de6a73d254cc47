using System;

namespace CYLATRO.Wawi.Blockly.Core.Contracts
{
    /// <summary>
    /// The entity types that Blockly scripts may name, by the name the editor uses.
    /// </summary>
    public interface IBlocklyExtendedRegistrationsService
    {
        /// <summary>
        /// The type registered under <paramref name="entityType"/>; unknown null.
        /// </summary>
        Type GetEntityType(string entityType);
    }
}
