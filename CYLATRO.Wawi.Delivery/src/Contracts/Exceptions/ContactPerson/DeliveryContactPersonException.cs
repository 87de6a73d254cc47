/*
 * Base for contact person errors: it defines the error code strings and a table mapping each code
 * to a user-facing message; each subclass passes one fixed code to its base constructor.
 */
namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.ContactPerson;

public partial class DeliveryContactPersonException : DeliveryException
{
    public const string ContactPersonsDoNotExist = "CONTACTPERSONS_DO_NOT_EXIST";
    public const string ContactPersonsInvalid = "CONTACTPERSONS_INVALID";

    private const string DefaultErrorMessage = "The contact person parameter caused an error.";

    /// <summary>
    /// Keyed by the code constants above, so a code added without an entry here has no message in
    /// this table.
    /// </summary>
    public static readonly Dictionary<string, string> ErrorMessages = new()
    {
        { ContactPersonsDoNotExist, "One or more contact person IDs in the request do not exist in the system. Please verify all contact person IDs and try again." },
        { ContactPersonsInvalid, "One or more contact person in the request has is invalid. Contact persons need to be linked to valid drop shipper suppliers. Please verify all contact person IDs and try again." }
    };
}
