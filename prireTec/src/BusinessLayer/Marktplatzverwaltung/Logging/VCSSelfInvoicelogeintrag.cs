using prireTec.BusinessLayer.Logging;

namespace prireTec.BusinessLayer.Marktplatzverwaltung.Logging
{
    /// <summary>
    /// An entry of a VCS self-invoice log session (dbo.tVcsSelfInvoiceLogeintrag, as the VCS log's SQL target writes it)
    /// as the marketplace log viewer lists it.
    /// </summary>
    public class VCSSelfInvoicelogeintrag : Logeintrag
    {
    }
}
