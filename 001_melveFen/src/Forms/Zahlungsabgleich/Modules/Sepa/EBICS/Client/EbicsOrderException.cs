using System;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;

/// <summary>
/// Carries the EBICS return codes and order identity so callers can report which order failed and
/// why.
/// </summary>
internal class EbicsOrderException : Exception
{
    public EbicsReturnCode? BusinessReturnCode { get; }

    public EbicsReturnCode TechnicalReturnCode { get; }

    public string? OrderType { get; }

    public string? OrderId { get; }
}
