using System;
using System.Windows.Forms;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails;

public class ArtikeldetailsFormClosingEventArgs : EventArgs
{
    private readonly FormClosingEventArgs _formClosingEventArgs;
    private readonly bool _closedByXButtonOrAltF4;

    internal ArtikeldetailsFormClosingEventArgs(FormClosingEventArgs formClosingEventArgs,
        bool closedByXButtonOrAltF4)
    {
        _formClosingEventArgs = formClosingEventArgs;
        _closedByXButtonOrAltF4 = closedByXButtonOrAltF4;
    }

    internal void Cancel() => _formClosingEventArgs.Cancel = true;

    internal bool ClosedByXButtonOrAltF4 => _closedByXButtonOrAltF4;
}
