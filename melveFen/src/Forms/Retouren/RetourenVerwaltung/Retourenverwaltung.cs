// Stand-in: the returns area of the main program; the first commit does not hold it (only its list's models).
using System;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Classes.ListView;
using melveFen.Forms.Retouren.RetourenVerwaltung.Retouren.Models;
using prireTec.BusinessLayer.Retourenverwaltung.Retouren;

namespace melveFen.Forms.Retouren.RetourenVerwaltung;

/// <summary>
/// The returns area: a window titled with its name, which the main program embeds, showing the returns list of the
/// first commit's <see cref="RetourelisteDataSource"/> (no file holds the area's own form, menus or actions).
/// </summary>
public sealed class Retourenverwaltung : IVerwaltung
{
    private readonly Form _fenster = new Form { Text = nameof(Retourenverwaltung) };

    private readonly RetourelisteDataSource _retouren = new RetourelisteDataSource();

    private readonly ListViewAsyncDataManager<Retoure> _liste;

    public Retourenverwaltung()
    {
        var listView = new DataListView { Dock = DockStyle.Fill, Name = "lvRetouren" };
        _fenster.Controls.Add(listView);
        _liste = new ListViewAsyncDataManager<Retoure>(listView, _retouren);
    }

    public IntPtr Handle => _fenster.Handle;

    /// <summary>Loads the returns list again.</summary>
    public void RefreshView()
    {
        _retouren.Refresh();
    }

    public void Dispose()
    {
        _liste.Dispose();
        _fenster.Dispose();
    }
}
