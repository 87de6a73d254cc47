/*
 * Wraps a display name and a caller-supplied delegate as a custom command, so that Execute does
 * whatever the constructor's action does, receiving the parent window unchanged.
 */
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules;

internal sealed class DelegateCustomCommand : IZahlungsabgleichCustomCommand
{
    private readonly Action<IWin32Window> _action;

    public DelegateCustomCommand(string name, Action<IWin32Window> action)
    {
        Name = name;
        _action = action;
    }

    public string Name { get; }

    public void Execute(IWin32Window parentForm) => _action.Invoke(parentForm);
}
