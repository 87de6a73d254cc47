using System.Collections.Generic;

namespace prireTec.BusinessLayer
{
    /// <summary>
    /// A row that carries, besides its own fields, the further columns of a user's own query (the overfill columns),
    /// each under its name.
    /// </summary>
    public interface IOverfillProxy
    {
        /// <summary>The names of the further columns, in the order of the query.</summary>
        IEnumerable<string> GetOverfillPropertyNames();

        /// <summary>The value of the further column <paramref name="name"/>.</summary>
        object GetValue(string name);
    }
}
