using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Database
{
    /// <summary>
    /// The named parameters of a statement that <see cref="IDatabaseConnection"/> runs.
    /// </summary>
    public class ParameterBuilder
    {
        /// <summary>The parameter @<paramref name="name"/> with the value; null is sent as NULL.</summary>
        public IDbDataParameter Next(string name, object value)
        {
            return new SqlParameter("@" + name.TrimStart('@'), value ?? DBNull.Value);
        }
    }
}
