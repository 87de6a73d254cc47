/*
 * Serializes every concrete ISimpleIdentityKey type as a JSON string. The factory builds a
 * KeyConverter for the exact key type and hands it the shared ISimpleIdentityKeyConverter, which
 * turns the string into that key type on read and the key back into its Guid on write.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using CYLATRO.Keys;

namespace ApiServer;

/// <summary>
/// Reads and writes the typed keys as their Guid string, through the <see cref="ISimpleIdentityKeyConverter"/>.
/// </summary>
internal sealed class SimpleIdentityKeyJsonConverter(ISimpleIdentityKeyConverter keyConverter) : JsonConverterFactory
{
    /// <inheritdoc />
    public override bool CanConvert(Type typeToConvert)
        => typeof(ISimpleIdentityKey).IsAssignableFrom(typeToConvert) && !typeToConvert.IsAbstract;

    /// <inheritdoc />
    public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        => (JsonConverter)Activator.CreateInstance(typeof(KeyConverter<>).MakeGenericType(typeToConvert), keyConverter)!;

    private sealed class KeyConverter<TKey>(ISimpleIdentityKeyConverter keyConverter) : JsonConverter<TKey>
        where TKey : ISimpleIdentityKey
    {
        public override TKey? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            try
            {
                return (TKey?)keyConverter.CreateKey(reader.GetString(), typeToConvert);
            }
            catch (FormatException exception)
            {
                // A FormatException from a bad string becomes a JsonException, which the
                // serializer reports as invalid JSON input.
                throw new JsonException(exception.Message, exception);
            }
        }

        public override void Write(Utf8JsonWriter writer, TKey value, JsonSerializerOptions options)
            => writer.WriteStringValue(keyConverter.GetBaseGuidValue(value)?.ToString());
    }
}
