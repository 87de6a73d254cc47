/*
 * Checks the payee data of an outgoing payment request. A name and an account must be present, and
 * then the IBAN and BIC validators run. Only failures with severity above 1 stop validation. A
 * true result can still carry a reason text as a warning.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal sealed class SepaValidator
{
    /// <summary>
    /// The validator instances are static and shared by every call to Validiere.
    /// </summary>
    private static readonly IBANValidator ibanValidator = new();
    private static readonly BICValidator bicValidator = new();

    public bool Validiere(IZahlungsabgleichZahlungsausgangRequest request, out string reasonText)
    {
        reasonText = string.Empty;
        if (string.IsNullOrEmpty(request.Data.EmpfaengerName))
        {
            reasonText = "Empfänger: Name fehlt";
            return false;
        }

        if (string.IsNullOrEmpty(request.Data.EmpfaengerKonto))
        {
            reasonText = "Empfänger: Konto fehlt";
            return false;
        }

        // A severity-1 IBAN failure, such as a prefix with no country spec, does not stop
        // validation, and its reason text is kept.
        if (!ibanValidator.Validate(request.Data.EmpfaengerKonto, out reasonText, out var severity) && severity > 1)
        {
            return false;
        }

        // A BIC failure replaces the IBAN reason text even when its severity lets validation
        // continue.
        if (!bicValidator.Validate(request.Data.EmpfaengerKontozusatz, out var bicReasonText, out var bicSeverity))
        {
            reasonText = bicReasonText;
            if (bicSeverity > 1)
            {
                return false;
            }
        }

        return true;
    }
}
