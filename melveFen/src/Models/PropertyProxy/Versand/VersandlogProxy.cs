namespace melveFen.Models.PropertyProxy.Versand
{
    using System;
    using System.ComponentModel;
    using CYLATRO.Framework.Core.Tools.Attributes;
    using prireTec.classes.solsaTec.Shipping;


    [DisplayName("Versandmeldung")]
    public class VersandlogProxy : PropertyProxyBaseClass<cylatroShippingmessage>
    {
        /// <summary>
        /// Konstruktor. Erstellt ein neues Protokoll
        /// </summary>
        public VersandlogProxy()
        {
            _proxyObject = new cylatroShippingmessage();
        }

        /// <summary>
        /// Konstruktor. Erstellt eine PropertyProxy für eine vorhandene Meldung
        /// </summary>
        /// <param name="kShippingMessage">PK</param>
        public VersandlogProxy(int kShippingMessage)
        {
            // The entity is filled before being assigned, so the proxy only ever holds the object
            // after the key lookup has run; its values come from whatever the lookup loaded.
            var entity = new cylatroShippingmessage();
            entity.fillByBrowsePK(kShippingMessage);
            _proxyObject = entity;
        }

        /// <summary>
        /// Konstruktor. Erstellt einen PropertyProxy für ein vorhandenes Objekt
        /// </summary>
        /// <param name="proxyObject">Vorhandenes Objekt</param>
        public VersandlogProxy(cylatroShippingmessage proxyObject)
        {
            // The passed object is kept as is, so the shown values always follow its current
            // state.
            _proxyObject = proxyObject;
        }

        /// <summary>
        /// Both properties are read-only getters and marked not editable and hidden from grids, so
        /// they appear only in property views.
        /// </summary>
        [Description("")]
        [DisplayName("Zeitstempel")]
        [Visible(VisibleAttributeModes.NotEditable | VisibleAttributeModes.NotInGrid)]
        public DateTime Zeitstempel => _proxyObject.dZeitstempel;

        [Description("")]
        [DisplayName("Meldung")]
        [Visible(VisibleAttributeModes.NotEditable | VisibleAttributeModes.NotInGrid)]
        public string Message => _proxyObject.cMessageContent;
    }
}
