/*
 * Turns a stored integer into an AmazonDocumentType, and maps any value that is not a declared
 * member to the enum's default value.
 */
using System;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums.Documents;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonBuchungsdaten.Models;

internal static class AmazonDocumentTypeConverter
{
    public static AmazonDocumentType GetDocumentType(int typeAsInt)
    {
        if (!Enum.IsDefined(typeof(AmazonDocumentType), typeAsInt))
        {
            return default;
        }

        return (AmazonDocumentType)typeAsInt;
    }
}
