using System;

namespace melveFen.Forms;

/// <summary>
/// A main area of the program (sales, shipping, warehouse, …) that the main program shows in its own window.
/// </summary>
public interface IVerwaltung : IDisposable
{
    /// <summary>Handle of the area's window, which the main program embeds.</summary>
    IntPtr Handle { get; }

    /// <summary>Reloads the area's data.</summary>
    void RefreshView();
}
