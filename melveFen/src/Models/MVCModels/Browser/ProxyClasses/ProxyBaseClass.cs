using System;
using System.Collections.Generic;
using cyteVo;
using prireTec;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    /// <summary>
    /// Base of the object browser's rows: wraps one object of a search and shows what the browser lists of it; every read
    /// goes to the wrapped object in _proxyObject.
    /// </summary>
    /// <typeparam name="T">The wrapped object.</typeparam>
    public abstract class ProxyBaseClass<T> : IBrowsableObject
        where T : class
    {
        /// <summary>
        /// The wrapped object.
        /// </summary>
        protected T _proxyObject;

        protected ProxyBaseClass(T proxyObject)
        {
            _proxyObject = proxyObject;
        }

        /// <summary>
        /// The wrapped object as browsable object.
        /// </summary>
        public IBrowsableObject ProxyObject => _proxyObject as IBrowsableObject;

        /// <summary>
        /// The key of the wrapped object.
        /// </summary>
        public virtual int BrowsePK => (_proxyObject as IBrowsableObject)?.BrowsePK ?? (_proxyObject as IDispatchableObjekt)?.BrowsePK ?? 0;

        public virtual string DisplayValue => (_proxyObject as IBrowsableObject)?.DisplayValue ?? _proxyObject?.ToString();

        /// <summary>
        /// The filters the browser offers for the search.
        /// </summary>
        public virtual IEnumerable<IBrowsableObject> FilterList { get; set; }

        /// <summary>
        /// The search's statement: the rows of the wrapped record's table; a row of another kind of object names its own.
        /// </summary>
        public virtual string getSqlForSearch(List<IBrowsableObject> filterObjects)
        {
            if (_proxyObject is cylatroObject record)
            {
                return "SELECT * FROM " + record.Tabelle;
            }

            throw new NotSupportedException(GetType().Name + " names no search of its own.");
        }

        /// <summary>
        /// Loads the wrapped object with the given key.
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
