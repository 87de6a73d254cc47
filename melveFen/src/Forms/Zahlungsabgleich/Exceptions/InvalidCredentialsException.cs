/*
 * User-solvable error for credentials the payment provider rejected. The parameterless constructor
 * chains to the default German title, and that constructor chains to a fixed German description,
 * so only the two-argument constructor lets callers choose both texts.
 */
using CYLATRO.Shared.Exceptions;

namespace melveFen.Forms.Zahlungsabgleich.Exceptions;

public class InvalidCredentialsException : SolvableException
{
    private const string description = "Das Modul konnte nicht abgeglichen werden, da die Zugangsdaten vom Zahlungsanbieter abgelehnt wurden. Bitte prüfen Sie die Zugangsdaten.";

    public InvalidCredentialsException()
        : this("Ungültige Zugangsdaten")
    { }

    public InvalidCredentialsException(string title)
        : this(title, "Das Modul konnte nicht abgeglichen werden, da die Zugangsdaten vom Zahlungsanbieter abgelehnt wurden. Bitte prüfen Sie die Zugangsdaten.")
    { }

    public InvalidCredentialsException(string title, string description)
        : base(title, description)
    {
        
    }

}
