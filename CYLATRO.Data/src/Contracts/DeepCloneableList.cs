using System.Collections.Generic;
using System.Linq;

namespace CYLATRO.Data.Contracts
{
    /// <summary>
    /// A list whose deep clone is a new list of the items' deep clones.
    /// </summary>
    public class DeepCloneableList<T> : List<T>, IDeepCloneable<DeepCloneableList<T>> where T : IDeepCloneable<T>
    {
        public DeepCloneableList()
        {
        }

        public DeepCloneableList(IEnumerable<T> items) : base(items)
        {
        }

        public DeepCloneableList<T> DeepClone()
        {
            return new DeepCloneableList<T>(this.Select(item => item == null ? item : item.DeepClone()));
        }
    }
}
