/*
 * Holds a service class that keeps a miroDex user and a logger proxy made for its own type. It has
 * no members beyond its constructor.
 */
using melveFen.Classes.Amazon.VCSSelfInvoice.Logging;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using lormeDor;
using lanvaFen;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    public class PositionMappingService
    {
        private readonly miroDex _user;
        private readonly IVCSSelfInvoiceLogger _logger;

        public PositionMappingService(IVCSSelfInvoiceLogger logger, miroDex user)
        {
            _user = user;
            // The proxy is created first and Modul is then set on that proxy, not on the logger
            // that was passed in.
            _logger = logger.CreateProxy(typeof(PositionMappingService));
            _logger.Modul = typeof(PositionMappingService);
        }
    }
}
