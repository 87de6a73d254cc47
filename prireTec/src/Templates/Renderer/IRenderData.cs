using System;
using System.Collections.Generic;

namespace prireTec.Templates.Renderer
{
    /// <summary>
    /// Supplies the name/value pairs a template is rendered with.
    /// </summary>
    public interface IRenderData
    {
        IEnumerable<KeyValuePair<string, object>> Variables { get; }

        /// <summary>The classes whose static methods the template may call as filters.</summary>
        IEnumerable<Type> Filters { get; }
    }
}
