/*
 * Exception whose only content is a message handed straight to the base Exception constructor.
 */
using System;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client;

internal sealed class MollieApiNotFoundException : Exception
{
    public MollieApiNotFoundException(string additionalMessage) : base(additionalMessage)
    {
    }
}
