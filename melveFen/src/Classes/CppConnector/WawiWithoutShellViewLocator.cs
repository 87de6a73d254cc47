using System;

namespace melveFen.Classes.CppConnector;

/// <summary>
/// von der alten Wawi darf nur das verwendet werden
/// </summary>
[Obsolete("Sollte nur von der alten C++ Wawi verwendet werden. In der C# Wawi haben wir eigene Mechanismen zur View Behandlung.")]
internal sealed class WawiWithoutShellViewLocator : WawiViewLocator
{
    /// <summary>
    /// Passes a zero handle, bypassing the positive-handle guard of the internal base constructor.
    /// </summary>
    internal WawiWithoutShellViewLocator() : base(IntPtr.Zero)
    {
    }
}
