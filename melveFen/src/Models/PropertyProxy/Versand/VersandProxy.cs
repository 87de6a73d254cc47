namespace melveFen.Models.PropertyProxy.Versand
{
    using System.ComponentModel;
    using cyteVo;
    using prireTec.classes.solsaTec;

    /// <summary>
    /// A package (tVersand) as the workflows see it.
    /// </summary>
    [DisplayName("Versand")]
    public class VersandProxy : PropertyProxyBaseClass<cylatroVersand>, IDispatchableObjekt
    {
        /// <summary>
        /// Konstruktor. Ein leeres Paket, an dem der Workflow-Editor die Eigenschaften liest.
        /// </summary>
        public VersandProxy()
            : base(new cylatroVersand())
        {
        }

        /// <summary>
        /// Konstruktor. Erstellt einen PropertyProxy für das Paket mit dem Schlüssel.
        /// </summary>
        /// <param name="kVersand">PK</param>
        public VersandProxy(int kVersand)
        {
            var entity = new cylatroVersand();
            entity.fillFromDB(kVersand);
            _proxyObject = entity;
        }

        /// <summary>
        /// Konstruktor. Erstellt einen PropertyProxy für ein vorhandenes Paket.
        /// </summary>
        public VersandProxy(cylatroVersand proxyObject)
            : base(proxyObject)
        {
        }

        /// <summary>Der Schlüssel des Pakets.</summary>
        public override int BrowsePK
        {
            get => _proxyObject.kVersand;
            set => base.BrowsePK = value;
        }
    }
}
