using System;
using System.Data.Common;
using Microsoft.Data.SqlClient;

namespace CYLATRO.Data.EntityContext.AdvancedSearch
{
    /// <summary>
    /// Numbers the parameters of a statement that the caller puts together itself (an IN list, a batch of statements):
    /// each value gets a parameter of its own, named <c>@p0</c>, <c>@p1</c>, … in the order asked for. One builder for a
    /// whole run keeps the names distinct across the statements and batches of the run.
    /// </summary>
    public class ErweiterteSucheParameterBuilder
    {
        private int _nummer;

        /// <summary>A new parameter, named with the next number, that holds <paramref name="value"/> (null as NULL).</summary>
        public DbParameter Next(object value)
        {
            return new SqlParameter("@p" + _nummer++, value ?? DBNull.Value);
        }
    }
}
