using System;
using System.Collections.Concurrent;
using System.Linq;
using CYLATRO.Wawi.Blockly.Core.Contracts;

namespace CYLATRO.Wawi.Blockly.Core
{
    /// <summary>
    /// The entity types that Blockly scripts name: one registered under the name, else the one type of the program's
    /// assemblies (CYLATRO.*) with that full name or, when it alone bears it, that name.
    /// </summary>
    public class BlocklyExtendedRegistrationsService : IBlocklyExtendedRegistrationsService
    {
        private readonly ConcurrentDictionary<string, Type> _types = new ConcurrentDictionary<string, Type>(StringComparer.Ordinal);

        /// <summary>
        /// Makes <paramref name="entityType" /> known to the scripts under <paramref name="name" />.
        /// </summary>
        public void Register(string name, Type entityType)
        {
            _types[name] = entityType;
        }

        public Type GetEntityType(string entityType)
        {
            if (string.IsNullOrEmpty(entityType))
            {
                return null;
            }

            return _types.GetOrAdd(entityType, Find);
        }

        private static Type Find(string name)
        {
            var candidates = AppDomain.CurrentDomain.GetAssemblies()
                .Where(assembly => !assembly.IsDynamic && assembly.GetName().Name.StartsWith("CYLATRO.", StringComparison.Ordinal))
                .SelectMany(assembly =>
                {
                    try
                    {
                        return assembly.GetExportedTypes();
                    }
                    catch (Exception)
                    {
                        return Type.EmptyTypes;
                    }
                })
                .Where(type => type.IsClass && (type.FullName == name || type.Name == name))
                .ToList();
            return candidates.FirstOrDefault(type => type.FullName == name) ?? (candidates.Count == 1 ? candidates[0] : null);
        }
    }
}
