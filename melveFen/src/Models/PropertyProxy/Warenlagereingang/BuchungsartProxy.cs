/*
 * Wraps a cylatroBuchungsart record in a proxy that exposes its browse key and its name through
 * getters, with attributes supplying the labels and visibility.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Attributes;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

namespace melveFen.Models.PropertyProxy.Warenlagereingang
{
    /// <summary>
    /// The class-level label uses the fully qualified attribute type, which is the same type the
    /// alias above refers to.
    /// </summary>
    [System.ComponentModel.DisplayName("Buchungsart")]
    public class BuchungsartProxy : PropertyProxyBaseClass<cylatroBuchungsart>
    {
        #region constructors

        public BuchungsartProxy()
        {
            _proxyObject = new cylatroBuchungsart();
        }

        public BuchungsartProxy(int kBuchungsart)
        {
            _proxyObject = new cylatroBuchungsart(kBuchungsart);
        }

        /// <summary>
        /// Uses an existing instance, whereas the other two constructors build a new one, either
        /// default or from the key.
        /// </summary>
        public BuchungsartProxy(cylatroBuchungsart proxyObject)
        {
            _proxyObject = proxyObject;
        }

        #endregion

        [Visible(VisibleAttributeModes.Hidden)]
        [DisplayName("--Suchen--")]
        public override int BrowsePK
        {
            get { return _proxyObject.BrowsePK; }
        }

        /// <summary>
        /// Exposed as Name even though it reads the wrapped object's cName, so the public name
        /// differs from the underlying member.
        /// </summary>
        [DisplayName("Name")]
        [Visible(VisibleAttributeModes.Both)]
        public string Name
        {
            get { return _proxyObject.cName; }
        }
    }
}
