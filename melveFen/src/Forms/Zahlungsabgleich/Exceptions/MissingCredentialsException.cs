/*
 * Plain exception for missing stored credentials; without arguments it uses a German message about
 * missing login data such as a PIN.
 */
using System;

namespace melveFen.Forms.Zahlungsabgleich.Exceptions;

public class MissingCredentialsException : Exception
{
    public MissingCredentialsException()
        : this("Es wurden keine Anmeldeinformationen (z.B. PIN) hinterlegt.")
    { }

    public MissingCredentialsException(string message)
        : base(message)
    { }

    public MissingCredentialsException(string message, Exception innerException)
        : base(message, innerException)
    { }
}
