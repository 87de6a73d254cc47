using System;

namespace melveFen.Classes.Update.Interface
{
    /// <summary>
    /// A task that applies only to updates that pass <see cref="StartVersion"/>.
    /// </summary>
    public interface ITaskVersionInfo
    {
        Version StartVersion { get; }
    }
}
