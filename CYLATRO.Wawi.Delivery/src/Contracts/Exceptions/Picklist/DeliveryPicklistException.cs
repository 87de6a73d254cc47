/*
 * Error catalog for picklist validation: four public code constants, a private fallback message,
 * and a static dictionary pairing each code with its user-facing text. The four leaf picklist
 * exceptions each pass one of these codes to this class's constructor. Because the codes are
 * const, their values are inlined into compiled callers, so changing one means rebuilding those
 * callers.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Picklist;

public partial class DeliveryPicklistException : DeliveryException
{
    public const string PicklistsDoNotExist = "PICKLISTS_DO_NOT_EXIST";

    public const string PicklistsInvalidSession = "PICKLISTS_INVALID_SESSIONS";

    public const string PicklistsInvalidStatus = "PICKLISTS_INVALID_STATUS";

    public const string PicklistsNotComplete = "PICKLISTS_NOT_COMPLETE";

    private const string DefaultErrorMessage = "The picklists parameter caused an error.";

    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        {
            PicklistsDoNotExist,
            "One or more picklists do not exist or have the wrong type in the system."
        },
        {
            PicklistsInvalidSession,
            "Not all picklists have the same session ID."
        },
        {
            PicklistsInvalidStatus,
            "One or more picklist positions are in the wrong status."
        },
        {
            PicklistsNotComplete,
            "Picklists are missing in the parameters. All Picklists with the same session ID must be shipped together."
        },
    };
}
