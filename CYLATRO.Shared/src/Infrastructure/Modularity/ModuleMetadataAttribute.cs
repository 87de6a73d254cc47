using System;

namespace CYLATRO.Infrastructure.Modularity
{
    /// <summary>
    /// Names a module and when the host loads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleMetadataAttribute : Attribute
    {
        public ModuleMetadataAttribute(Type moduleType, ModuleInitializationMode initializationMode)
        {
            ModuleType = moduleType;
            InitializationMode = initializationMode;
        }

        public Type ModuleType { get; }

        public ModuleInitializationMode InitializationMode { get; }
    }
}
