using melveFen.Forms.Zahlungsabgleich.Zahlungsanbieter;

namespace melveFen.Forms.Zahlungsabgleich;

/// <summary>
///     Der Dialog um die Zahlungsanbieter angezeigt wird
/// </summary>
public sealed class ZahlungsanbieterDialogService
{
    /// <summary>
    ///     Öffnet den Dialog für das Management der Zahlungsanbieter.
    /// </summary>
    public void ShowDialog()
    {
        // Only forwards to the provider controller; this service holds no state of its own.
        ZahlungsanbieterController.Run();
    }
}
