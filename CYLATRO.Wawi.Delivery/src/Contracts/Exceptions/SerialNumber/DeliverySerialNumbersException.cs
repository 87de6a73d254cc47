/*
 * Error catalog for serial-number validation: four public code constants, a private fallback
 * message, and a static dictionary from code to message text. The four leaf serial-number
 * exceptions each pass one of these codes to this class's constructor. The with-tracking and
 * without-tracking messages differ only in their second sentence, which names the requirement for
 * each kind of item.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SerialNumber;

public partial class DeliverySerialNumbersException : DeliveryException
{
    public const string SerialNumberWithTrackingInvalid = "SERIALNUMBER_WITH_TRACKING_INVALID_ERROR";

    public const string SerialNumberWithOutTrackingInvalid = "SERIALNUMBER_WITH_OUT_TRACKING_INVALID_ERROR";

    public const string SerialNumberPickpositionsInvalid = "SERIALNUMBER_PICKPOSITION_INVALID_ERROR";

    public const string SerialNumberQuantityInvalid = "SERIALNUMBER_QUANTITY_INVALID_ERROR";

    private const string DefaultErrorMessage = "Some parameters caused errors.";

    /// <summary>
    /// The dictionary is built with Add calls from the collection initializer, so reusing a key
    /// here would throw when the type first initializes. Each new code needs its own entry.
    /// </summary>
    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        {
            SerialNumberWithTrackingInvalid,
            "One or more serial numbers do not exist or are already shipped. Items with serial number tracking need valid serial numbers in the system."
        },
        {
            SerialNumberWithOutTrackingInvalid,
            "One or more serial numbers do not exist or are already shipped. Items without serial number tracking need valid or free dummy (#$KEINE$#) serial numbers in the system."
        },
        {
            SerialNumberPickpositionsInvalid,
            "One or more pick positions for serial numbers are invalid, not in the picklist or are in the the wrong quantity. Please verify the pick positions and try again."
        },
        {
            SerialNumberQuantityInvalid,
            "The quantity of serial numbers does not match the expected quantity for of the serial number items in the delivery."
        },
    };
}
