/*
 * Stores a VerkaufAuftragKey in the database as its integer kAuftrag value and wraps a read
 * integer into a new key.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database.Converter;

namespace melveFen.Classes.Versand.Auslieferung.DataGateway.Converter;

internal class VerkaufAuftragKeyKeyConverter : ValueConverterBase<VerkaufAuftragKey, int>
{
    protected override int Convert(VerkaufAuftragKey? value)
    {
        // A null key is written as 0; reading 0 back yields a key object, not null.
        return value?.kAuftrag ?? 0;
    }

    protected override VerkaufAuftragKey ConvertBack(int value)
    {
        return new VerkaufAuftragKey(value);
    }
}
