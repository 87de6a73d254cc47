using System.Collections.Generic;
using cyteVo;
using prireTec;

namespace melveFen.Models.PropertyProxy
{
    /// <summary>
    /// Base of the property proxies: wraps one record and shows the properties that the grids and workflows read.
    /// Every read and write goes to the wrapped record in _proxyObject.
    /// </summary>
    /// <typeparam name="T">The wrapped record.</typeparam>
    public abstract class PropertyProxyBaseClass<T> : IPropertyObject
        where T : class
    {
        /// <summary>
        /// The wrapped record.
        /// </summary>
        protected T _proxyObject;

        protected PropertyProxyBaseClass()
        {
        }

        protected PropertyProxyBaseClass(T proxyObject)
        {
            _proxyObject = proxyObject;
        }

        /// <summary>
        /// The wrapped record, typed.
        /// </summary>
        public T TypedProxyObject => _proxyObject;

        /// <summary>
        /// The wrapped record as dispatchable object; setting it wraps another record.
        /// </summary>
        public IDispatchableObjekt ProxyObject
        {
            get => _proxyObject as IDispatchableObjekt;
            set => _proxyObject = (T)value;
        }

        /// <summary>
        /// The key of the wrapped record; setting it loads the record with that key.
        /// </summary>
        public virtual int BrowsePK
        {
            get => (_proxyObject as IBrowsableObject)?.BrowsePK ?? 0;
            set => fillByBrowsePK(value);
        }

        public virtual string DisplayValue => (_proxyObject as IBrowsableObject)?.DisplayValue ?? _proxyObject?.ToString();

        public virtual IEnumerable<IBrowsableObject> FilterList => (_proxyObject as IBrowsableObject)?.FilterList;

        /// <summary>
        /// Loads the wrapped record with the given key.
        /// </summary>
        public virtual void fillByBrowsePK(int browsePK)
        {
            if (_proxyObject is IBrowsableObject browsable)
                browsable.fillByBrowsePK(browsePK);
            else if (_proxyObject is cylatroObject record)
                record.fillFromDB(browsePK);
        }
    }
}
