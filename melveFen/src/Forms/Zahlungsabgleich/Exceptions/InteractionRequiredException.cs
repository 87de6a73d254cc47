/*
 * User-solvable error for a reconciliation that needed user input while running in silent mode.
 * Both constructors pass the same resource description to SolvableException and differ only in the
 * title.
 */
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Shared.Exceptions;

namespace melveFen.Forms.Zahlungsabgleich.Exceptions;

public class InteractionRequiredException : SolvableException
{
    /// <summary>
    /// Static, so the resource text is read once, when the type is first initialized.
    /// </summary>
    private static string description = ZahlungResources.InteractionRequiredException_description_Das_Modul_konnte_nicht_abgeglichen_werden__da_für_den_Abgleich_eine_Benutzerinteraktion_erforderlich_war_und_der_Zahlungsabgleich_im_stillen_Modus_gestartet_wurde_;

    public InteractionRequiredException()
        : base(ZahlungResources.InteractionRequiredException_InteractionRequiredException_Abgleich_erforderte_eine_Benutzereingabe_im_stillen_Modus, description)
    { }

    public InteractionRequiredException(string title)
        : base(title, description)
    { }
}
