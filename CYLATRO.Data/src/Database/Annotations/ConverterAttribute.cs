using System;

namespace CYLATRO.Database.Annotations
{
    /// <summary>
    /// Names the converter (a <see cref="Converter.ValueConverterBase{TModel, TProvider}"/>) that reads and writes the
    /// property's column; a query of the entity class registers it for the property's type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ConverterAttribute : Attribute
    {
        public ConverterAttribute(Type converterType)
        {
            ConverterType = converterType;
        }

        public Type ConverterType { get; }
    }
}
