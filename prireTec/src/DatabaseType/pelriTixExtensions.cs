using System.Collections.Generic;
using System.Linq;

namespace prireTec.DatabaseType
{
    /// <summary>
    /// Eine Folge von <see cref="pelriTix"/> (etwa aus <see cref="DB.CreateAnonymousParameters{T}"/>) für eine IN-Liste.
    /// </summary>
    public static class pelriTixExtensions
    {
        /// <summary>Die Namen der Parameter, durch Komma getrennt ("@p0, @p1").</summary>
        public static string GetParameterNamesCommaSeparated(this IEnumerable<pelriTix> aParameter)
        {
            return string.Join(", ", aParameter.Select(oParameter => oParameter.ParameterName));
        }

        /// <summary>Die Parameter mit ihren Werten, wie sie an SQL Server gehen.</summary>
        public static Microsoft.Data.SqlClient.SqlParameter[] GetDataParameter(this IEnumerable<pelriTix> aParameter)
        {
            return aParameter.Select(oParameter => new Microsoft.Data.SqlClient.SqlParameter(oParameter.ParameterName, oParameter.Wert)).ToArray();
        }
    }
}
