/*
 * A distinct exception type with the three conventional Exception constructors and no extra
 * members, so callers can catch it by type.
 */
using System;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Models;

internal class EbicsSecurityMediaException : Exception
{
    #region Constructor

    public EbicsSecurityMediaException()
    {
    }

    public EbicsSecurityMediaException(string message) : base(message)
    {
    }

    public EbicsSecurityMediaException(string message, Exception innerException) : base(message, innerException)
    {
    }

    #endregion
}
