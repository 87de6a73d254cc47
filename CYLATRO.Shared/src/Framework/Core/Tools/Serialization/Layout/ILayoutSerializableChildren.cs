using System.Collections.Generic;

namespace CYLATRO.Framework.Core.Tools.Serialization.Layout
{
    /// <summary>
    /// A control whose layout is kept through the children it names, in place of its <c>Controls</c> (the list views of a
    /// window that are shown one at a time).
    /// </summary>
    public interface ILayoutSerializableChildren
    {
        IEnumerable<object> Children { get; }
    }
}
