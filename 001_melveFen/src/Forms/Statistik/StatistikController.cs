// Stand-in: the statistics area of the main program; the first commit does not hold it (nor the statistics engine it shows).
// Its window in the first commit is GlobaleStatistikverwaltungForm (IVerwaltungForm<StatistikDataSource>, for a VerwaltungBase area), out until the engine CYLATRO.Statistik.* is written.
using System;

namespace melveFen.Forms.Statistik;

/// <summary>
/// The statistics area: a plain window titled with its name, which the main program embeds.
/// </summary>
public sealed class StatistikController : IVerwaltung
{
    private readonly System.Windows.Forms.Form _fenster = new System.Windows.Forms.Form { Text = nameof(StatistikController) };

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
