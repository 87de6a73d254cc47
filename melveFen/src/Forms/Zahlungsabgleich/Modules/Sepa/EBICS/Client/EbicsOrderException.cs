/*
 * Exception for a failed EBICS order that keeps its ID, type and both return codes, and builds the
 * message "EBICS-Auftrag {type} ({id}): {technical} {business}" from them.
 */
using System;
using Galvira.EBICS;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;

internal class EbicsOrderException : Exception
{
    public EbicsOrderException(string? orderId, string? orderType, EbicsReturnCode technicalReturnCode, EbicsReturnCode? businessReturnCode)
        : base($"EBICS-Auftrag {orderType} ({orderId}): {technicalReturnCode} {businessReturnCode}")
    {
        OrderId = orderId;
        OrderType = orderType;
        TechnicalReturnCode = technicalReturnCode;
        BusinessReturnCode = businessReturnCode;
    }

    /// <summary>
    /// Can be null, unlike the technical code.
    /// </summary>
    public EbicsReturnCode? BusinessReturnCode { get; }

    public EbicsReturnCode TechnicalReturnCode { get; }

    public string? OrderType { get; }

    public string? OrderId { get; }
}
