using System.Data;

namespace CYLATRO.Database
{
    /// <summary>
    /// One named value of a statement (in no file; written from its callers, which build IN lists of many values): its
    /// name as the SQL text names it, its value and, where given, its type. <see cref="IDatabaseConnection"/> takes it
    /// alone or in lists.
    /// </summary>
    public interface IDbValue
    {
        /// <summary>The name with its "@", as the SQL text names it.</summary>
        string ParameterName { get; }

        object Value { get; }

        /// <summary>The type of the value; none where the value's own type decides.</summary>
        DbType? DbType { get; }
    }
}
