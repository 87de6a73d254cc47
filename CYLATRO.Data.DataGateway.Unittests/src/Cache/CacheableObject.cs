/*
 * Minimal cloneable test payload; DeepClone builds a new instance through the copy constructor, so
 * cache tests can receive independent copies.
 */
using CYLATRO.Data.Contracts;

namespace CYLATRO.Data.DataGateway.Unittests.Cache
{
    internal class CacheableObject : IDeepCloneable<CacheableObject>
    {
        #region Constructors

        public CacheableObject(string name)
        {
            Name = name;
        }
        /// <summary>
        /// Copying Name by reference is enough for a deep copy because strings are immutable.
        /// </summary>
        public CacheableObject(CacheableObject obj)
        {
            Name = obj.Name;
        }

        #endregion

        #region Properties

        public string Name { get; set; }

        #endregion

        #region Methods

        public CacheableObject DeepClone()
        {
            return new CacheableObject(this);
        }

        #endregion
    }
}
