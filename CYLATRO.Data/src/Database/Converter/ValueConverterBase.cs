using System;
using System.Data;
using Dapper;

namespace CYLATRO.Database.Converter
{
    /// <summary>
    /// Converts a property's value (<typeparamref name="TModel"/>) to the value its column stores
    /// (<typeparamref name="TProvider"/>) and back; Dapper reads and writes the type through it.
    /// </summary>
    public abstract class ValueConverterBase<TModel, TProvider> : SqlMapper.ITypeHandler
    {
        protected abstract TProvider Convert(TModel model);

        protected abstract TModel ConvertBack(TProvider provider);

        public void SetValue(IDbDataParameter parameter, object value)
        {
            parameter.Value = value == null ? DBNull.Value : (object)Convert((TModel)value);
        }

        public object Parse(Type destinationType, object value) =>
            ConvertBack((TProvider)System.Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(TProvider)) ?? typeof(TProvider)));
    }
}
