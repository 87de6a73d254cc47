/*
 * Wraps a cylatroWarenlager record in a proxy whose properties read their values straight from the
 * wrapped object through getters only. The proxy holds no state of its own beyond the inherited
 * _proxyObject, so each getter returns whatever the wrapped object holds at the time of the call.
 * The attributes on each property attach a label, an optional description and a visibility mode of
 * hidden, read-only or both.
 */
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Attributes;
using DescriptionAttribute = System.ComponentModel.DescriptionAttribute;
using DisplayNameAttribute = System.ComponentModel.DisplayNameAttribute;

namespace melveFen.Models.PropertyProxy.WMS
{
    public class WarenlagerProxy : PropertyProxyBaseClass<cylatroWarenlager>
    {
        #region constructors

        /// <summary>
        /// Each constructor sets the inherited _proxyObject, which every getter dereferences; this
        /// one starts from a default-constructed warehouse object.
        /// </summary>
        public WarenlagerProxy()
        {
            _proxyObject = new cylatroWarenlager();
        }

        /// <summary>
        /// The key is passed unchanged to the cylatroWarenlager constructor.
        /// </summary>
        public WarenlagerProxy(int kWarenlagerPlatz)
        {
            _proxyObject = new cylatroWarenlager(kWarenlagerPlatz);
        }

        /// <summary>
        /// Uses a caller-supplied object instead of constructing one.
        /// </summary>
        public WarenlagerProxy(cylatroWarenlager proxyObject)
        {
            _proxyObject = proxyObject;
        }

        #endregion

        /// <summary>
        /// Hidden and labelled as the search entry; it is the only property here that has a
        /// SortProperty attribute, with the value 0.
        /// </summary>
        [Visible(VisibleAttributeModes.Hidden)]
        [DisplayName("--Suchen--")]
        [SortProperty(0)]
        public override int BrowsePK
        {
            get { return _proxyObject.BrowsePK; }
        }

        /// <summary>
        /// Marked Readonly, and like every property here it has no setter, so values cannot be
        /// changed through the proxy.
        /// </summary>
        [Description("Enthält den eindeutigen internen Primärschlüssel.")]
        [DisplayName("InterneWarenlagernummer")]
        [Visible(VisibleAttributeModes.Readonly)]
        public int kWarenLager
        {
            get { return _proxyObject.kWarenLager; }
        }

        /// <summary>
        /// cName and cKuerzel are the only properties marked Both; all other visible properties
        /// here are Readonly.
        /// </summary>
        [Description("Enthält den Namen des Warenlagers")]
        [DisplayName("Warenlagername")]
        [Visible(VisibleAttributeModes.Both)]
        public string cName
        {
            get { return _proxyObject.cName; }
        }

        [DisplayName("Kürzel")]
        [Visible(VisibleAttributeModes.Both)]
        public string cKuerzel
        {
            get { return _proxyObject.cKuerzel; }
        }

        [DisplayName("Beschreibung")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cBeschreibung
        {
            get { return _proxyObject.cBeschreibung; }
        }

        [DisplayName("Straße")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cStrasse
        {
            get { return _proxyObject.cStrasse; }
        }

        [DisplayName("PLZ")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cPLZ
        {
            get { return _proxyObject.cPLZ; }
        }

        [DisplayName("Ort")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cOrt
        {
            get { return _proxyObject.cOrt; }
        }

        [DisplayName("Land")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cLand
        {
            get { return _proxyObject.cLand; }
        }

        /// <summary>
        /// The contact-person properties each forward to the wrapped member of the same name, with
        /// DisplayName supplying the label text.
        /// </summary>
        [DisplayName("AnsprechpartnerAnrede")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cAnsprechpartnerAnrede
        {
            get { return _proxyObject.cAnsprechpartnerAnrede; }
        }

        [DisplayName("AnsprechpartnerVorname")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cAnsprechpartnerVorname
        {
            get { return _proxyObject.cAnsprechpartnerVorname; }
        }

        [DisplayName("AnsprechpartnerName")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cAnsprechpartnerName
        {
            get { return _proxyObject.cAnsprechpartnerName; }
        }

        [DisplayName("AnsprechpartnerTelefon")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cAnsprechpartnerTel
        {
            get { return _proxyObject.cAnsprechpartnerTel; }
        }

        [DisplayName("AnsprechpartnerFax")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cAnsprechpartnerFax
        {
            get { return _proxyObject.cAnsprechpartnerFax; }
        }

        [DisplayName("AnsprechpartnerEMail")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cAnsprechpartnerEMail
        {
            get { return _proxyObject.cAnsprechpartnerEMail; }
        }

        [DisplayName("AnsprechpartnerAbteilung")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cAnsprechpartnerAbteilung
        {
            get { return _proxyObject.cAnsprechpartnerAbteilung; }
        }

        /// <summary>
        /// Only kWarenLager and cName carry a Description; this and the other properties rely on
        /// DisplayName alone.
        /// </summary>
        [DisplayName("Bundesland")]
        [Visible(VisibleAttributeModes.Readonly)]
        public string cBundesland
        {
            get { return _proxyObject.cBundesland; }
        }
    }
}
