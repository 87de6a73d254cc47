using System.Data;

namespace CYLATRO.Database
{
    /// <summary>
    /// Makes the named values of a statement (<see cref="IDbValue"/>; in no file, written from its callers).
    /// </summary>
    public sealed class DbValue : IDbValue
    {
        private DbValue(string parameterName, object value, DbType? dbType)
        {
            ParameterName = parameterName.StartsWith("@") ? parameterName : "@" + parameterName;
            Value = value;
            DbType = dbType;
        }

        public string ParameterName { get; }

        public object Value { get; }

        public DbType? DbType { get; }

        /// <summary>The value under the name ("@" is put in front where the name lacks it), its type from the value.</summary>
        public static IDbValue Create(string parameterName, object value)
        {
            return new DbValue(parameterName, value, null);
        }

        /// <summary>The value under the name ("@" is put in front where the name lacks it), of the type.</summary>
        public static IDbValue Create(string parameterName, object value, DbType dbType)
        {
            return new DbValue(parameterName, value, dbType);
        }
    }
}
