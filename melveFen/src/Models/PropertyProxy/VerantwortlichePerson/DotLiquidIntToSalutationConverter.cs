/*
 * Wraps the inherited IntToSalutationConverter with typed calls: ConvertToInt forwards to Convert,
 * and ConvertToSalutation returns null for a null int before ever calling ConvertBack.
 */
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;

// ReSharper disable once CheckNamespace
namespace melveFen.Models.PropertyProxy.VerantwortlichePerson;

public class DotLiquidIntToSalutationConverter : IntToSalutationConverter
{
    public int? ConvertToInt(Salutation? value)
    {
        return Convert(value);
    }

    public Salutation? ConvertToSalutation(int? value)
    {
        if (value == null)
        {
            return null;
        }

        return ConvertBack(value);
    }
}
