/*
 * Carries a shop customer to the Wawi as plain properties: inherited keys, address and contact
 * texts, a customer group reference, a discount, flags, dates and free key-value attributes. None
 * of its strings carries a MaxLength attribute, so the inherited length check reports none of them
 * as too long.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// A customer of the shop with its address, contact, customer group and attributes.
    /// </summary>
    public class Customer : BaseConnectorModel
    {
        /// <summary>
        /// Fixed at Customer and skipped by JSON, so the wire neither carries nor sets it.
        /// </summary>
        [JsonIgnore]
        public EntityType EntityType => EntityType.Customer;

        /// <summary>
        /// Starts as an empty Identity, with host 0 and endpoint null.
        /// </summary>
        public Identity CustomerGroupId { get; set; } = new Identity();

        public string CustomerNumber { get; set; }

        public string Salutation { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Company { get; set; }

        public string Street { get; set; }

        public string ExtraAddressLine { get; set; }

        public string ZipCode { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string CountryIso { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public string Mobile { get; set; }

        public string EMail { get; set; }

        public string WebsiteUrl { get; set; }

        public string VatNumber { get; set; }

        public double Discount { get; set; }

        public bool HasNewsletterSubscription { get; set; }

        public bool HasCustomerAccount { get; set; }

        public string Origin { get; set; }

        public string DeliveryInstruction { get; set; }

        public string LanguageISO { get; set; }

        /// <summary>
        /// Null where the shop sends no date.
        /// </summary>
        public DateTime? Birthday { get; set; }

        public DateTime? CreationDate { get; set; }

        /// <summary>
        /// Starts empty, so it is not null unless a sender sets it to null.
        /// </summary>
        public List<CustomerAttr> Attributes { get; set; } = new List<CustomerAttr>();
    }
}
