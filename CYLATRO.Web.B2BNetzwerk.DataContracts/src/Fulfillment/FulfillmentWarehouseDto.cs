/*
 * Address and contact data of a fulfillment warehouse, identified by a key object and a separate
 * string id. It carries no serialization attributes. Name, City and Street are marked required for
 * DataAnnotations validation.
 */
namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment
{
    public class FulfillmentWarehouseDto
    {
        public Keys.WarehouseKey WarehouseKey { get; set; }

        public string ShortName { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string Name { get; set; }

        public string Company { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string City { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public string Street { get; set; }

        public string ZipCode { get; set; }

        public string Locale { get; set; }

        public string ContactDepartment { get; set; }

        public string ContactSalutation { get; set; }

        public string State { get; set; }

        public string ContactFirstname { get; set; }

        public string ContactLastname { get; set; }

        public string ContactPhone { get; set; }

        public string ContactFax { get; set; }

        public string ContactEMail { get; set; }

        /// <summary>
        /// Held next to WarehouseKey; nothing in this class keeps the two in step.
        /// </summary>
        public string FulfillmentWarehouseId { get; set; }
    }
}
