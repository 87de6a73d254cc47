/*
 * Error catalog for sales-order position validation: three public code constants, a private
 * fallback message, and a static dictionary pairing each code with its text. The three leaf
 * position exceptions each pass one of these codes to this class's constructor. Since the codes
 * are const, compiled callers inline them, so changing a value requires rebuilding dependents.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.SalesOrderPosition;

public partial class SalesOrderPositionException : DeliveryException
{
    public const string SalesOrderPositionsInvalidStatus = "SALESORDERS_POSITIONS_INVALID_STATUS";

    public const string SalesOrdersPositionsInvalidSession = "SALESORDERS_POSITIONS_INVALID_SESSION";

    public const string SalesOrderPositionsDoNotExist = "SALESORDERS_POSITIONS_DO_NOT_EXIST";

    private const string DefaultErrorMessage = "The salesordersposition parameter caused an error.";

    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        {
            SalesOrderPositionsInvalidStatus,
            "One or more order positions are in the wrong status."
        },
        {
            SalesOrdersPositionsInvalidSession,
            "All sales order positions need to be in the same picklist session."
        },
        {
            SalesOrderPositionsDoNotExist,
            "One or more order positions do not exist in the system."
        },
    };
}
