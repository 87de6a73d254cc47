/*
 * Holds the SEPA export worker's outcome as message box content (text, title, buttons and icon),
 * together with a success flag.
 */
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Classes.SEPA;

#nullable enable

/// <summary>
/// Ergebnis des SEPA-Export-Workers.
/// </summary>
internal class SEPAWorkerResult
{
    public string Message { get; set; } = default!;
    
    public string Title { get; set; } = default!;
    
    public MessageBoxButton Button { get; set; }
    
    public MessageBoxIcon Icon { get; set; }
    
    public bool IsSuccess { get; set; }
}
