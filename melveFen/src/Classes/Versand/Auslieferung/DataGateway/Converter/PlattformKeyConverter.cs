/*
 * Stores a PlattformKey in the database as its integer kPlattform value and turns that integer
 * back into a key.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database.Converter;

namespace melveFen.Classes.Versand.Auslieferung.DataGateway.Converter;

internal class PlattformKeyConverter : ValueConverterBase<PlattformKey, int>
{
    protected override int Convert(PlattformKey? value)
    {
        // A missing key is written as 0.
        return value?.kPlattform ?? 0;
    }

    protected override PlattformKey ConvertBack(int value)
    {
        return new PlattformKey(value);
    }
}
