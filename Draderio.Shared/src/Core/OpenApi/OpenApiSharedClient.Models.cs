/*
 * Declares the JSON data contracts exchanged with the shared API: addresses, API tokens and the
 * request that creates one, cancel reasons, carrier codes, users with their locks, and an error
 * response made of a code and messages. Newtonsoft.Json binds each property to the camel-case name
 * in its JsonProperty attribute, and Required.Default there means a missing member is not a
 * serialization error. The DataAnnotations attributes only take effect when a caller runs
 * validation, such as Validator.TryValidateObject, which checks the top-level object and does not
 * descend into nested models. Every class derives from ClientModelBase and keeps unknown JSON
 * members in an extension-data dictionary.
 */
namespace Draderio.Shared.Core.OpenApi
{
    using System = global::System;

    /// <summary>
    /// Address
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class Address : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// Salutation of the person
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("salutation", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Salutation { get; set; }
    
        /// <summary>
        /// Firstname of the person
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("firstname", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Firstname { get; set; }
    
        /// <summary>
        /// Surname of the person
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("lastname", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Lastname { get; set; }
    
        /// <summary>
        /// Company name
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("company", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Company { get; set; }
    
        /// <summary>
        /// Street address
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("street", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Street { get; set; }
    
        /// <summary>
        /// City name
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("city", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string City { get; set; }
    
        /// <summary>
        /// Zip code of the place. According to the ISO standard of the country the shipment is delivered.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("zip", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
        public string Zip { get; set; }
    
        /// <summary>
        /// Country code using ISO 3166-1 alpha-2
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("country", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required]
        [global::System.ComponentModel.DataAnnotations.StringLength(2, MinimumLength = 2)]
        public string Country { get; set; }
    
        /// <summary>
        /// Email address
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("email", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Email { get; set; }
    
        /// <summary>
        /// Phone number of the addressee
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("phone", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Phone { get; set; }
    
        /// <summary>
        /// Address line 3
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("extraLine", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string ExtraLine { get; set; }
    
        /// <summary>
        /// Address line 2
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("extraAddressLine", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string ExtraAddressLine { get; set; }
    
        /// <summary>
        /// State
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("state", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string State { get; set; }
    
        /// <summary>
        /// Mobilephone number of the person
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("mobile", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Mobile { get; set; }
    
        /// <summary>
        /// Fax number of the person
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("fax", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Fax { get; set; }
    
        /// <summary>
        /// On deserialization, JSON members that match no Address property are stored here by name.
        /// On serialization, every entry is written back as a top-level member, so unrecognized
        /// address fields survive a read-and-write round trip.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            // Replacing the dictionary discards any members collected so far. The assigned
            // instance is the one that later reads fill and later writes emit.
            set
            {
                _additionalProperties = value;
            }
        }
    
        /// <summary>
        /// Initialized to an empty dictionary, so the getter returns a usable collection before any
        /// JSON is read.
        /// </summary>
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }

    /// <summary>
    /// The APITokenModel.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ApiToken : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// DateTimeOffset is a value type and can never be null, so the Required check here always
        /// passes. If the JSON has no createdAt member, the property keeps default(DateTimeOffset).
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("createdAt", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public System.DateTimeOffset CreatedAt { get; set; }
    
        /// <summary>
        /// Required with AllowEmptyStrings rejects only null, so an empty string passes.
        /// StringLength caps the value at 255 characters.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("tokenId", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string TokenId { get; set; }
    
        /// <summary>
        /// Validated like TokenId: null fails, an empty string passes, and anything over 255
        /// characters fails.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("token", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Token { get; set; }
    
        [global::Newtonsoft.Json.JsonProperty("name", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Name { get; set; }
    
        /// <summary>
        /// Unlike the other string members of this class, ApplicationId has no StringLength limit,
        /// so only null fails validation.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("applicationId", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string ApplicationId { get; set; }
    
        /// <summary>
        /// CreateApiTokenRequest has no clientId or tokenId member, so among the models here these
        /// values exist only on ApiToken.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("clientId", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string ClientId { get; set; }
    
        /// <summary>
        /// Collects token members the class does not declare, keyed by their JSON names, and writes
        /// them back when the token is serialized.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            set
            {
                _additionalProperties = value;
            }
        }
    
        /// <summary>
        /// Starts as an empty list, so a token read from JSON with no scopes member still exposes
        /// an empty list. Plain Required fails validation only if the property is set to null, and
        /// an empty list passes.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("scopes", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.List<string> Scopes { get; set; } = new System.Collections.Generic.List<string>();
    
        /// <summary>
        /// Each instance gets its own empty dictionary, so two tokens never share extra members
        /// unless one is assigned to both.
        /// </summary>
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }

    /// <summary>
    /// Response model for cancel reasons. The SDK type Draderio.Shared.CancelReasons.CancelReason
    /// is mapped from it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class CancelReason : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// Name and Code both accept an empty string but not null under validation, and each is
        /// capped at 255 characters. CancelReasonMapper copies these two properties and nothing
        /// from AdditionalProperties.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("name", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Name { get; set; }
    
        [global::Newtonsoft.Json.JsonProperty("code", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Code { get; set; }
    
        /// <summary>
        /// Unknown cancel-reason members are collected here on read. The mapper ignores this
        /// dictionary, so they are not carried into the SDK model.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            set
            {
                _additionalProperties = value;
            }
        }
    
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }

    /// <summary>
    /// Response model for carrier codes. It shares its name with
    /// Draderio.Shared.CarrierCodes.CarrierCode, so mapping code qualifies it as
    /// Core.OpenApi.CarrierCode.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class CarrierCode : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// Validated the same way as CancelReason.Name: null fails, an empty string passes, and
        /// over 255 characters fails.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("name", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Name { get; set; }
    
        /// <summary>
        /// CarrierCodeMapper copies this together with Name. When mapping to this type, Code is set
        /// only if the SDK object reports it as changed; otherwise it stays null.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("code", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Code { get; set; }
    
        /// <summary>
        /// Holds carrier-code members the class does not declare. The mapper neither reads nor
        /// fills it, so on objects built by MapToOpenApi it stays empty.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            set
            {
                _additionalProperties = value;
            }
        }
    
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }

    /// <summary>
    /// The CreateAPITokenRequest.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class CreateApiTokenRequest : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// Name must be non-null to pass validation but has no length limit, unlike ApiToken.Name,
        /// which is capped at 255 characters.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("name", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string Name { get; set; }
    
        /// <summary>
        /// ApplicationId follows the same rule: an empty string passes and null fails.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("applicationId", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string ApplicationId { get; set; }
    
        /// <summary>
        /// Scopes has neither an initializer nor a Required attribute, so it stays null unless
        /// assigned. With Newtonsoft's default null handling it is then written as "scopes": null
        /// rather than left out.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("scopes", Required = global::Newtonsoft.Json.Required.Default)]
        public System.Collections.Generic.List<string> Scopes { get; set; }
    
        /// <summary>
        /// Entries placed here are serialized as additional top-level members of the request body,
        /// next to name, applicationId and scopes.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            set
            {
                _additionalProperties = value;
            }
        }
    
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }

    /// <summary>
    /// Error code (XYZ)
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ErrorCode : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// ID of the error message (e.g. W12)
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("code", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required]
        public string Code { get; set; }
    
        /// <summary>
        /// Description of the error message
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("description", Required = global::Newtonsoft.Json.Required.Default)]
        public string Description { get; set; }
    
        /// <summary>
        /// Carries any members of the error code object besides code and description.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            set
            {
                _additionalProperties = value;
            }
        }
    
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }

    /// <summary>
    /// ErrorMessages
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ErrorMessages : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// Message carries no validation attributes, so null, an empty string and any length are
        /// all accepted.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("message", Required = global::Newtonsoft.Json.Required.Default)]
        public string Message { get; set; }
    
        /// <summary>
        /// Keeps any member of a message entry other than message, by name.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            set
            {
                _additionalProperties = value;
            }
        }
    
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }

    /// <summary>
    /// The CIG error response object in JSON body.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class ErrorResponse : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// Typed as object, so Newtonsoft fills it with whatever JSON token arrives, such as a
        /// JObject for an object or a JArray for an array, and callers must inspect the runtime
        /// type. Required fails only when the value is null.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("errorMetaData", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required]
        public object ErrorMetaData { get; set; }
    
        /// <summary>
        /// Initialized so ErrorCode is non-null even when the JSON lacks errorCode; in that case
        /// its Code and Description stay null. The nested Code's plain Required rule, which also
        /// rejects empty and whitespace-only text, is not checked when only the response itself is
        /// validated.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("errorCode", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required]
        public ErrorCode ErrorCode { get; set; } = new ErrorCode();
    
        /// <summary>
        /// Starts empty, so a response without errorMessages yields a list with zero entries rather
        /// than null. Each entry is an ErrorMessages object holding one message.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("errorMessages", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.List<ErrorMessages> ErrorMessages { get; set; } = new System.Collections.Generic.List<ErrorMessages>();
    
        /// <summary>
        /// Keeps top-level error members other than errorMetaData, errorCode and errorMessages.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            set
            {
                _additionalProperties = value;
            }
        }
    
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }

    /// <summary>
    /// UserResponse
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class User : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// The userId of the user account in the database.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("userId", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string UserId { get; set; }
    
        /// <summary>
        /// Collects user members other than userId, address and roles.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            set
            {
                _additionalProperties = value;
            }
        }
    
        /// <summary>
        /// Starts as an empty Address, so Address is non-null when the JSON omits it. That empty
        /// address would fail its own Country rule, which requires exactly two characters, but only
        /// if the nested object is validated separately.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("address", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.Required]
        public Address Address { get; set; } = new Address();
    
        /// <summary>
        /// ItemConverterType applies StringEnumConverter to each list element, so roles are read
        /// and written as enum member names instead of numbers. A name that matches no RoleType
        /// member makes deserialization throw.
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("roles", Required = global::Newtonsoft.Json.Required.Default, ItemConverterType = typeof(global::Newtonsoft.Json.Converters.StringEnumConverter))]
        [global::System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.List<RoleType> Roles { get; set; } = new System.Collections.Generic.List<RoleType>();
    
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }

    /// <summary>
    /// Account lock by application
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.1.7.0 (Newtonsoft.Json v13.0.0.0)")]
    public class UserLock : Draderio.Core.ClientModelBase
    {
        /// <summary>
        /// The application where user access is blocked
        /// </summary>
        [global::Newtonsoft.Json.JsonProperty("applicationId", Required = global::Newtonsoft.Json.Required.Default)]
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        public string ApplicationId { get; set; }
    
        /// <summary>
        /// Collects lock members other than applicationId. ApplicationId has a length cap but no
        /// Required attribute, so a null value passes validation.
        /// </summary>
        [global::Newtonsoft.Json.JsonExtensionData]
        public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
        {
            get
            {
                return _additionalProperties;
            }
            set
            {
                _additionalProperties = value;
            }
        }
    
        private System.Collections.Generic.IDictionary<string, object> _additionalProperties = new System.Collections.Generic.Dictionary<string, object>();
    }
}
