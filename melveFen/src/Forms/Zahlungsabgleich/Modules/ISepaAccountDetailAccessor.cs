/*
 * Read-only access to an account holder's name, IBAN and BIC for SEPA use.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules
{
    internal interface ISepaAccountDetailAccessor
    {
        string Name { get; }

        string IBAN { get; }

        string BIC { get; }

    }
}
