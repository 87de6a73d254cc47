using System;
using System.Windows.Forms;

namespace melveFen.Classes.CppConnector;

/// <summary>
/// A window of the native main program, known only by its handle, as owner of the dialogs.
/// </summary>
internal sealed class CppWindow : IWin32Window
{
    internal CppWindow(IntPtr handle)
    {
        Handle = handle;
    }

    public IntPtr Handle { get; }
}
