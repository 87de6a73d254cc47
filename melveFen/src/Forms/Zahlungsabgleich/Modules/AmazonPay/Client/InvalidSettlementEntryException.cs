/*
 * Reports an invalid settlement report entry; the message is a localized resource text followed by
 * the field name, and the second constructor keeps the underlying cause.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.Client
{
    public sealed class InvalidSettlementEntryException : Exception
    {
        public InvalidSettlementEntryException(string fieldName)
            : base(ZahlungResources.InvalidSettlementEntryException_InvalidSettlementEntryException_Ungültiger_Settlement_Eintrag__Feld__ + fieldName)
        {
        }

        public InvalidSettlementEntryException(string fieldName, Exception innerException)
            : base(ZahlungResources.InvalidSettlementEntryException_InvalidSettlementEntryException_Ungültiger_Settlement_Eintrag__Feld__ + fieldName, innerException)
        {
        }
    }
}
