using System;
using System.Runtime.Serialization;

namespace CYLATRO.Web.B2BNetzwerk.DataContracts.User
{
    /// <summary>
    /// Serialized with DataContractSerializer, so only members marked DataMember travel. The
    /// computed role checks below are rebuilt on the receiving side from Roles.
    /// </summary>
    [DataContract]
    public class PortalUser
    {
        /*****************************************************
          Properties
        *****************************************************/
        /// <summary>
        /// the user id from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string PlatformUserId { get; set; }
        /// <summary>
        /// the users company from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string Company { get; set; }
        /// <summary>
        /// Must be valid values given in the database -> nSize 24, else an error will be returned!
        /// </summary>
        [DataMember]
        public string Salutation { get; set; }
        /// <summary>
        /// the users firstname from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string Firstname { get; set; }
        /// <summary>
        /// the users lastname from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string Lastname { get; set; }
        /// <summary>
        /// the users street from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string Address { get; set; }
        /// <summary>
        /// the users zipcode from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string ZipCode { get; set; }
        /// <summary>
        /// the users apitoken or null
        /// </summary>
        [DataMember]
        public string Apitoken { get; set; }
        /// <summary>
        /// the users city from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string City { get; set; }
        /// <summary>
        /// the users country from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string Country { get; set; }
        /// <summary>
        /// the users email from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string Email { get; set; }
        /// <summary>
        /// the users phone from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public string Phone { get; set; }
        /// <summary>
        /// indicates, if the user is active and can work with us
        /// </summary>
        [DataMember]
        public bool Active { get; set; }
        /// <summary>
        /// the users first registration Date from the CustomerLog-Table within the merchant DB
        /// or from the users table in the portal DB
        /// </summary>
        [DataMember]
        public DateTime? CreatedAt { get; set; }
        /// <summary>
        /// the flag, is the portaluser working with a cylatro wawi or is he working with a fulfillment solution
        /// </summary>
        [DataMember]
        public bool HasWawi { get; set; }
        /// <summary>
        /// the role of the portal user
        /// </summary>
        [DataMember]
        public UserRole Roles { get; set; }
        
        /// <summary>
        /// Not a DataMember, so it is never sent. HasFlag is true only when every bit of Merchant
        /// is set in Roles.
        /// </summary>
        public bool IsMerchant => Roles.HasFlag(UserRole.Merchant);

        /// <summary>
        /// Checked independently of IsMerchant, so both can be true when Roles combines both flags.
        /// </summary>
        public bool IsFulfiller => Roles.HasFlag(UserRole.Fulfillment);
    }
}
