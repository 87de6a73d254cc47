using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Draderio.Core
{
    /// <summary>
    /// Base of the library's models: records which properties were assigned, and sees changes inside
    /// registered child models as changes of their parent.
    /// </summary>
    public abstract class ModelBase
    {
        private readonly HashSet<string> _changedProperties = new HashSet<string>();
        private readonly Dictionary<string, ModelBase> _children = new Dictionary<string, ModelBase>();

        protected void MarkAsChanged([CallerMemberName] string propertyName = null)
        {
            _changedProperties.Add(propertyName);
        }

        public bool HasChanged(string propertyName)
        {
            return _changedProperties.Contains(propertyName);
        }

        public bool HasChanges()
        {
            return _changedProperties.Count > 0 || _children.Values.Any(c => c != null && c.HasChanges());
        }

        protected void AddModelChild(string propertyName, ModelBase child)
        {
            _children[propertyName] = child;
        }

        protected void ReplaceModelChild(ModelBase child, [CallerMemberName] string propertyName = null)
        {
            _children[propertyName] = child;
        }
    }
}
