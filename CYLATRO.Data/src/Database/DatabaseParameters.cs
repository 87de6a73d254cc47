/*
 * Decides whether a parameter argument needs wrapping. Null and Dapper's own dynamic parameters
 * pass through unchanged, and a plain object passes through for Dapper to read its properties. A
 * single IDbDataParameter or IDbValue, or any sequence of these, is flattened into one instance.
 * When Dapper builds the command, it calls AddParameters on that instance.
 */
using System.Collections.Generic;
using System.Data;
using Dapper;

namespace CYLATRO.Database
{
    /// <summary>
    /// Hands the parameter forms of <see cref="IDatabaseConnection"/> to a command: an anonymous object (or entity),
    /// <see cref="IDbDataParameter"/>s or <see cref="IDbValue"/>s, or arrays and lists of these.
    /// </summary>
    internal sealed class DatabaseParameters : SqlMapper.IDynamicParameters
    {
        /// <summary>
        /// Ready parameter objects are added to the command as they are, after the named values.
        /// </summary>
        private readonly List<IDbDataParameter> _parameters = new List<IDbDataParameter>();
        private readonly DynamicParameters _values = new DynamicParameters();

        public static object From(object parameters)
        {
            if (parameters == null || parameters is SqlMapper.IDynamicParameters)
            {
                return parameters;
            }

            // An int[] is not IEnumerable<object>, because covariance skips value types, so it
            // goes to Dapper unwrapped; an object[] or SqlParameter[] is wrapped.
            if (!(parameters is IDbDataParameter) && !(parameters is IDbValue) && !(parameters is IEnumerable<object>))
            {
                return parameters;
            }

            var result = new DatabaseParameters();
            result.Add(parameters);
            return result;
        }

        private void Add(object parameters)
        {
            switch (parameters)
            {
                case null:
                    break;
                case IDbDataParameter parameter:
                    _parameters.Add(parameter);
                    break;
                case IDbValue value:
                    _values.Add(value.ParameterName, value.Value, value.DbType);
                    break;
                case IEnumerable<object> list:
                    // Recursion flattens nested lists and skips null items. For example, {
                    // SqlParameter @a, null, new { b = 2 } } puts @a into _parameters and b into
                    // _values.
                    foreach (var item in list)
                    {
                        Add(item);
                    }
                    break;
                default:
                    _values.AddDynamicParams(parameters);
                    break;
            }
        }

        void SqlMapper.IDynamicParameters.AddParameters(IDbCommand command, SqlMapper.Identity identity)
        {
            ((SqlMapper.IDynamicParameters)_values).AddParameters(command, identity);
            foreach (var parameter in _parameters)
            {
                command.Parameters.Add(parameter);
            }
        }
    }
}
