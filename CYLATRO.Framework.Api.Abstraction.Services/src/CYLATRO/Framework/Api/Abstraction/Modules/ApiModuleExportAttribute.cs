using System.ComponentModel.Composition;

namespace CYLATRO.Framework.Api.Abstraction.Modules;

/// <summary>
/// Exports a class as <see cref="IApiModule"/>, so the API host's MEF loader finds it.
/// </summary>
[MetadataAttribute]
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class ApiModuleExportAttribute : ExportAttribute
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ApiModuleExportAttribute"/> class.
    /// </summary>
    public ApiModuleExportAttribute()
        : base(typeof(IApiModule))
    {
    }
}
