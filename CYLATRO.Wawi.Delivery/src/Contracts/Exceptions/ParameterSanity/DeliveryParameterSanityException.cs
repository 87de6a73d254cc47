/*
 * Error catalog for the parameter-sanity family: one public code constant, a private fallback
 * message, and a static dictionary mapping the code to its text. A duplicate key there would make
 * type initialization throw.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.ParameterSanity;

public partial class DeliveryParameterSanityException : DeliveryException
{
    public const string ReservationParameterSanityError = "RESERVATION_PARAMETER_SANITY_ERROR";

    private const string DefaultErrorMessage = "Some parameters caused errors.";

    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        {
            ReservationParameterSanityError,
            "Warehouse selection, supplier selection and StandardTypes selection cannot be empty at the same time. Please select at least one of them."
        },
    };
}
