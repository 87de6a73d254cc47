/*
 * Gives a MassEinheit a MassEinheitBrowserRepository and adds no search SQL of its own.
 */
using System.Collections.Generic;
using cylatro.DispatcherFramework;
using prireTec.classes.Models.Browser;
using prireTec.classes.Models.ListBrowser;
using prireTec.classes.Models.Einheit.Mass;
using cyteVo;

namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    public class MassEinheitBrowserProxy : ProxyBaseClassArtikelDetails<MassEinheit>
    {
        public MassEinheitBrowserProxy(MassEinheit proxyObject)
            : base(proxyObject)
        {}
        public override IGenericObjectRepository Repository
        {
            get
            {
                // Each read of this property creates a new repository instance.
                return new MassEinheitBrowserRepository();
            }
        }

        public override string getSqlForSearch(List<IBrowsableObject> filterObjects)
        {
            // An empty string is returned, so this proxy adds no query text for any filter.
            return string.Empty;
        }
    }
}
