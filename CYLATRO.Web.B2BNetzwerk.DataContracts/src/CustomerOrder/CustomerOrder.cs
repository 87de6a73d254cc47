/*
 * Serializable customer order with billing and shipping addresses, payment and shipping details,
 * free attributes and items, plus a key-value attribute type. DataMember sets no Name, so the
 * lower-case property names are the serialized member names, and renaming one changes the
 * contract. No collection is created in a constructor, so each list is null until filled.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.CustomerOrder
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    [DataContract]
    public class CustomerOrder
    {
        [DataMember]
        public int customerId
        {
            get;
            set;
        }

        [DataMember]
        public int id
        {
            get;
            set;
        }

        /// <summary>
        /// Billing address is a list rather than a single object, as is shippingAddress.
        /// </summary>
        [DataMember]
        public List<CustomerOrderBillingAddress> billingAddress
        {
            get;
            set;
        }

        [DataMember]
        public string carrierName
        {
            get;
            set;
        }

        /// <summary>
        /// Dates are non-nullable, so an unset date stays DateTime.MinValue; check for that value
        /// before treating a creation, delivery, payment or shipping date as real.
        /// </summary>
        [DataMember]
        public DateTime creationDate
        {
            get;
            set;
        }

        [DataMember]
        public string currencyIso
        {
            get;
            set;
        }

        [DataMember]
        public DateTime estimatedDeliveryDate
        {
            get;
            set;
        }

        [DataMember]
        public string locale
        {
            get;
            set;
        }

        [DataMember]
        public string note
        {
            get;
            set;
        }

        [DataMember]
        public string orderNumber
        {
            get;
            set;
        }

        [DataMember]
        public DateTime paymentDate
        {
            get;
            set;
        }

        [DataMember]
        public List<CustomerOrderPaymentInfo> paymentInfo
        {
            get;
            set;
        }

        [DataMember]
        public string paymentModuleCode
        {
            get;
            set;
        }

        [DataMember]
        public string paymentStatus
        {
            get;
            set;
        }

        [DataMember]
        public string pui
        {
            get;
            set;
        }

        [DataMember]
        public List<CustomerOrderShippingAddress> shippingAddress
        {
            get;
            set;
        }

        [DataMember]
        public DateTime shippingDate
        {
            get;
            set;
        }

        [DataMember]
        public string shippingInfo
        {
            get;
            set;
        }

        [DataMember]
        public string shippingMethodName
        {
            get;
            set;
        }

        [DataMember]
        public string status
        {
            get;
            set;
        }

        /// <summary>
        /// totalSum is a double, so amounts carry binary rounding, e.g. 0.1 + 0.2 is not exactly
        /// 0.3.
        /// </summary>
        [DataMember]
        public double totalSum
        {
            get;
            set;
        }

        [DataMember]
        public List<CustomerOrderAttr> attributes
        {
            get;
            set;
        }

        [DataMember]
        public List<CustomerOrderItem> items
        {
            get;
            set;
        }
    }


    // ReSharper disable once InconsistentNaming
    [DataContract]
    public class CustomerOrderAttr
    {
        /// <summary>
        /// Each attribute is a free string key and value; customerOrderId and id are plain ints,
        /// and no link between them is enforced here.
        /// </summary>
        [DataMember]
        public int customerOrderId
        {
            get;
            set;
        }

        [DataMember]
        public int id
        {
            get;
            set;
        }

        [DataMember]
        public string key
        {
            get;
            set;
        }

        [DataMember]
        public string value
        {
            get;
            set;
        }
    }

}
