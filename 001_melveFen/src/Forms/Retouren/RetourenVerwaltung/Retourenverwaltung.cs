// Stand-in: the returns area of the main program; the first commit does not hold it (only some of its list models).
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Retouren.RetourenVerwaltung;

/// <summary>
/// The returns area: a plain window titled with its name, which the main program embeds.
/// </summary>
public sealed class Retourenverwaltung : IVerwaltung
{
    private readonly Form _fenster = new Form { Text = nameof(Retourenverwaltung) };

    public IntPtr Handle => _fenster.Handle;

    /// <summary>Stand-in: the window holds no data to reload.</summary>
    public void RefreshView()
    {
    }

    public void Dispose()
    {
        _fenster.Dispose();
    }
}
