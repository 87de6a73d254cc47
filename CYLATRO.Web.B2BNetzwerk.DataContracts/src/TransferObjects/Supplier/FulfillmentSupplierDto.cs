namespace CYLATRO.Web.B2BNetzwerk.DataContracts.TransferObjects.Supplier
{
    /// <summary>
    /// Supplier contact record passed to the fulfiller gateway. Every field is a plain string with
    /// no length or format check in this type.
    /// </summary>
    public class FulfillmentSupplierDto
    {
        /// <summary>
        /// Firmenstring
        /// </summary>
        public string    Company              { get; set; }

        /// <summary>
        /// Unternehmen2 line
        /// </summary>
        public string    ExtraCompanyLine  { get; set; }
        /// <summary>
        /// name of the contact person
        /// </summary>
        public string   Contact               { get; set; }
        /// <summary>
        /// Address of the supplier
        /// </summary>
        public string   Address                   { get; set; }
        /// <summary>
        /// Zipcode of the supplier
        /// </summary>
        public string   ZipCode                    { get; set; }
        /// <summary>
        /// City of the supplier
        /// </summary>
        public string   City                      { get; set; }
        /// <summary>
        /// Country of the supplier
        /// </summary>
        public string   Country                   { get; set; }
        /// <summary>
        /// Line 3 of the address
        /// </summary>
        public string   ExtraAddressLine     { get; set; }
        /// <summary>
        /// Phone of the supplier
        /// </summary>
        public string   Phone                     { get; set; }
        /// <summary>
        /// Phone direct to an employee
        /// </summary>
        public string   PhoneDirect           { get; set; }
        /// <summary>
        /// Fax number of the supplier
        /// </summary>
        public string   Fax                       { get; set; }
        /// <summary>
        /// E-mail of the supplier
        /// </summary>
        public string   Email                     { get; set; }
        /// <summary>
        /// Website-URL
        /// </summary>
        public string   WebsiteUrl                { get; set; }
        /// <summary>
        /// Note of the supplier
        /// </summary>
        public string   Note                      { get; set; }
        /// <summary>
        /// Sales tax identification number
        /// </summary>
        public string   SalesTaxIdNumber      { get; set; }
        /// <summary>
        /// Language
        /// Locale (e.g. de_DE).
        /// </summary>
        public string   Locale                    { get; set; }
        /// <summary>
        /// User id of the supplier
        /// </summary>
        public string FulfillmentUserId  { get; set; }
        /// <summary>
        /// Currency, State and Salutation are free text here. Any allowed values are enforced, if
        /// at all, by the receiving side.
        /// </summary>
        public string Currency           { get; set; }
        public string State              { get; set; }
        public string Salutation         { get; set; }

        /// <summary>
        /// Separate name parts for the contact, held apart from the single Contact string above.
        /// </summary>
        public string Firstname          { get; set; }

        public string Lastname           { get; set; }

    }
}
