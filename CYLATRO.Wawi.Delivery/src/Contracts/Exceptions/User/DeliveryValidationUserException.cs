/*
 * Error catalog for user validation: two public code constants, a private fallback message, and a
 * static dictionary pairing each code with its text. The two leaf user exceptions each pass one of
 * these codes to the base constructor.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.User;

public partial class DeliveryValidationUserException : DeliveryException
{
    public const string UserDoesNotExist = "USER_DOES_NOT_EXIST";

    public const string UserIsNull = "USER_NULL_OR_EMPTY";

    private const string DefaultErrorMessage = "The user is invalid.";

    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        {
            UserDoesNotExist,
            "The user does not exist in the system. Please verify the user and try again."
        },
        {
            UserIsNull,
            "The user is null or empty."
        },
    };
}
