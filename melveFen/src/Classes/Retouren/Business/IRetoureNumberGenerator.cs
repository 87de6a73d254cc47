
/*
 * Generates a return number for the given company key.
 */
namespace melveFen.Classes.Retouren.Business;

using CYLATRO.Data.Contracts.Keys;

public interface IRetoureNumberGenerator
{
    string GenerateNumber(FirmaKey firma);
}
