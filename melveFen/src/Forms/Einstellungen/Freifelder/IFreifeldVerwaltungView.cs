/*
 * Disposable view contract for Freifeld management. It raises SaveRequested, returns a
 * DialogResult from ShowDialog, and has methods to refresh the Warengruppen control and set
 * whether it is enabled.
 */
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    public interface IFreifeldVerwaltungView : IDisposable
    {
        event EventHandler? SaveRequested;

        DialogResult ShowDialog();

        void ForceRefreshWarengruppenControl();

        void SetWarengruppenEnabledState(bool newEnabledState);

        IFreifeldVerwaltungViewModel ViewModel { get; set; }
    }
}
