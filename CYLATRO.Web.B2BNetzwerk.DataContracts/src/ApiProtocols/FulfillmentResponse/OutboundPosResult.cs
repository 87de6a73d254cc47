/*
 * Result for one outbound position: the order position and product it refers to, a count, the
 * remaining stock and any error. ErrorCode is the only stored error value; ErrorType and
 * ErrorMessage are read-only views recomputed from it on every get. The nested PosErrorCode keeps
 * each member's readable text in a Description attribute.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.FulfillmentResponse
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.Serialization;

    using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

    public class OutboundPosResult
    {
        [DataMember]
        public FulfillmentOrderPosKey FulfillmentOrderPosKey { get; set; }

        [DataMember]
        public FulfillmentProductKey FulfillmentProductKey { get; set; }

        [DataMember]
        public PosErrorCode ErrorCode { get; set; }

        [DataMember]
        public string ErrorType
        {
            get
            {
                // NoError gives an empty string rather than the text "NoError", so an empty
                // ErrorType means the position succeeded.
                if (this.ErrorCode == PosErrorCode.NoError)
                {
                    return string.Empty;
                }

                // Any other code gives the enum member name, e.g. NotEnoughStock yields
                // "NotEnoughStock".
                return this.ErrorCode.ToString();
            }

        }

        [DataMember]
        public string ErrorMessage
        {
            get
            {
                if (this.ErrorCode == PosErrorCode.NoError)
                {
                    return string.Empty;
                }
                // Finds the enum member by name and reads its Description through reflection, e.g.
                // NotFound yields "Product not found". attributes[0] is read unchecked, so every
                // PosErrorCode member must keep a Description attribute.
                Type type = typeof(PosErrorCode);
                MemberInfo[] memberInfo = type.GetMember(this.ErrorCode.ToString());
                object[] attributes = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                string errorMessage = ((DescriptionAttribute)attributes[0]).Description;

                return errorMessage;
            }

        }

        [DataMember]
        public int Count { get; set; }

        /// <summary>
        /// Der Warenbestand, wie er in diser PO am Fulfiller vorhanden ist
        /// Bei einem Abgang mit 0 kann die PO geschlossen werden
        /// </summary>
        [DataMember]
        public double StockLevel { get; set; }

        /// <summary>
        /// Gibt an, ob diese Position eine Stückliste / Bauksasten ist
        /// </summary>
        [DataMember]
        public bool IsPartMasterPos { get; set; }

        public OutboundPosResult()
        {
        }

        public enum PosErrorCode
        {
            [Description("")]
            NoError,

            [Description("Product not found")]
            NotFound,

            [Description("There is not enough inventory for this product")]
            NotEnoughStock,
        }

    }
}
