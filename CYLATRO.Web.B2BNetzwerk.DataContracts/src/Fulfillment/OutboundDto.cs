/*
 * Describes an outbound shipment: its order numbers and keys, customer key, recipient address,
 * delivery settings and its lists of positions, documents and attributes. Every property is an
 * opt-in DataMember, so each property name is also its serialized name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    [DataContract]
    public class OutboundDto
    {
        [DataMember]
        public string OrderNumber { get; set; }

        [DataMember]
        public string OutboundId { get; set; }

        [DataMember]
        public string OutboundNumber { get; set; }

        [DataMember]
        public OrderKey OrderKey { get; set; }

        [DataMember]
        public FulfillmentOrderKey FulfillmentOrderKey { get; set; }

        [DataMember]
        public CustomerKey CustomerKey { get; set; }

        /// <summary>
        /// DeliveryDate is a non-nullable DateTime and reads DateTime.MinValue when not supplied.
        /// </summary>
        [DataMember]
        public DateTime DeliveryDate { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// IsPremium is an int rather than a bool, so any integer passes through unchanged;
        /// Priority is also a plain int, and neither has a range enforced here.
        /// </summary>
        [DataMember]
        public int IsPremium { get; set; }

        [DataMember]
        public string Note { get; set; }

        [DataMember]
        public string OrderHint { get; set; }

        [DataMember]
        public int Priority { get; set; }

        /// <summary>
        /// ShippingCountryIso and Country are separate strings, and nothing in this type keeps them
        /// consistent.
        /// </summary>
        [DataMember]
        public string ShippingCountryIso { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string Salutation { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Company { get; set; }

        [DataMember]
        public string Country { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string Lastname { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string ZipCode { get; set; }

        [DataMember]
        public string Street { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Firstname { get; set; }

        /// <summary>
        /// ExtraLine and ExtraAddressLine are two independent strings.
        /// </summary>
        [DataMember]
        public string ExtraLine { get; set; }

        [DataMember]
        public string ExtraAddressLine { get; set; }

        [DataMember]
        public string CustomerNumber { get; set; }

        [DataMember]
        public string Jfwid { get; set; }

        [DataMember]
        public string DeliveryService { get; set; }

        /// <summary>
        /// None of the three lists is initialized, so each one is null unless it is set in code or
        /// present in the input.
        /// </summary>
        [DataMember]
        public List<OutboundPosDto> Positions { get; set; }

        [DataMember]
        public List<OutboundDocumentDto> Documents { get; set; }

        [DataMember]
        public List<OutboundAttribute> Attributes { get; set; }
    }
}
