/*
 * Error catalog for warehouse validation: two public code constants, a private fallback message,
 * and a static dictionary from code to message. The two leaf warehouse exceptions each pass one
 * code to this class's constructor. New codes need a unique dictionary key.
 */
using System.Collections.Generic;

namespace CYLATRO.Wawi.Delivery.Contracts.Exceptions.Warehouse;

public partial class DeliveryWarehouseException : DeliveryException
{
    public const string WarehousesDoNotExist = "WAREHOUSE_DOES_NOT_EXIST";

    public const string WarehousesInvalidType = "WAREHOUSES_INVALID_TYPE";

    private const string DefaultErrorMessage = "The warehouses parameter caused an error.";

    public static readonly Dictionary<string, string> ErrorMessages = new Dictionary<string, string>
    {
        {
            WarehousesDoNotExist,
            "One or more warehouse IDs in the request do not exist in the system or is inactive. Please verify all warehouse IDs and try again."
        },
        {
            WarehousesInvalidType,
            "One or more warehouse IDs have an invalid type. Please verify all warehouse IDs and try again."
        },
    };
}
