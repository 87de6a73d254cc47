/*
 * Disposable controller contract that shows the Freifeld management dialog, returns its
 * DialogResult and exposes its IFreifeldVerwaltungViewModel.
 */
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    public interface IFreifeldVerwaltungController : IDisposable
    {
        DialogResult ShowDialog();

        IFreifeldVerwaltungViewModel Model { get; }
    }
}
