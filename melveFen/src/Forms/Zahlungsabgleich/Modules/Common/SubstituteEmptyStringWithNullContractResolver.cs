using System;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Common;

/// <summary>
/// Contract-Resolver, der leere Zeichenfolgen beim Serialisieren durch null ersetzt.
/// </summary>
/// <seealso cref="DefaultContractResolver" />
public sealed class SubstituteEmptyStringWithNullContractResolver : DefaultContractResolver
{
	/// <inheritdoc />
	protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
	{
		var property = base.CreateProperty(member, memberSerialization);
		// Only string properties are wrapped; all other types keep the original value provider.
		if (property.PropertyType == typeof(string))
			property.ValueProvider = new NullToEmptyStringValueProvider(property.ValueProvider);

		return property;
	}

	/// <summary>
	/// Liefert für leere Zeichenfolgen null.
	/// </summary>
	private sealed class NullToEmptyStringValueProvider : IValueProvider
	{
		/// <summary>
		/// Der ursprüngliche Value-Provider
		/// </summary>
		private readonly IValueProvider _provider;

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="NullToEmptyStringValueProvider"/> Klasse.
		/// </summary>
		/// <param name="provider">Der ursprüngliche Value-Provider</param>
		public NullToEmptyStringValueProvider(IValueProvider provider)
		{
			// The wrapped provider is required because every read and write is passed on to it.
			_provider = provider ?? throw new ArgumentNullException(nameof(provider));
		}

		/// <inheritdoc />
		public object GetValue(object target)
		{
			var value = _provider.GetValue(target);
			// Null, empty and whitespace-only text all serialize as null; for example "  " is
			// written as null, not as a string.
			if (value is string text)
				return string.IsNullOrWhiteSpace(text) ? null : value;

			// SetValue passes values through unchanged, so only writing is affected, not reading.
			return value;
		}

		/// <inheritdoc />
		public void SetValue(object target, object value) => _provider.SetValue(target, value);
	}
}
