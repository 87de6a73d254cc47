using System.Collections.Generic;

namespace Draderio.Core
{
    /// <summary>
    /// Base of the generated wire models. Only the properties marked as changed are written into a
    /// request body (see <see cref="ClientModelContractResolver"/>).
    /// </summary>
    public abstract class ClientModelBase
    {
        private readonly HashSet<string> _changedProperties = new HashSet<string>();

        public void MarkAsChanged(string propertyName)
        {
            _changedProperties.Add(propertyName);
        }

        public bool HasChanged(string propertyName)
        {
            return _changedProperties.Contains(propertyName);
        }
    }
}
