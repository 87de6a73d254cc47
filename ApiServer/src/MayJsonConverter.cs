/*
 * Serializes May<T> as its bare JSON value. The factory claims every closed May<T> and builds a
 * Converter<T> for its type argument, so May<int> gets Converter<int>. That converter reads a JSON
 * null as NoValue, reads any other token as a T through the same options and wraps it, and writes
 * NoValue as null.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using CYLATRO.Shared.Patterns.Maybe;

namespace ApiServer;

/// <summary>
/// Reads and writes <see cref="May{T}"/> as its value: an absent or null value is no value.
/// </summary>
internal sealed class MayJsonConverter : JsonConverterFactory
{
    /// <inheritdoc />
    public override bool CanConvert(Type typeToConvert)
        => typeToConvert.IsGenericType && typeToConvert.GetGenericTypeDefinition() == typeof(May<>);

    /// <inheritdoc />
    public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        => (JsonConverter)Activator.CreateInstance(typeof(Converter<>).MakeGenericType(typeToConvert.GetGenericArguments()))!;

    private sealed class Converter<T> : JsonConverter<May<T>>
    {
        /// <summary>
        /// Makes the serializer hand null tokens to Read instead of handling them itself, so a JSON
        /// null becomes NoValue.
        /// </summary>
        public override bool HandleNull => true;

        public override May<T> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => reader.TokenType == JsonTokenType.Null
                ? May<T>.NoValue
                : new May<T>(JsonSerializer.Deserialize<T>(ref reader, options)!);

        public override void Write(Utf8JsonWriter writer, May<T> value, JsonSerializerOptions options)
        {
            if (value.HasValue)
            {
                JsonSerializer.Serialize(writer, value.Value, options);
            }
            else
            {
                writer.WriteNullValue();
            }
        }
    }
}
