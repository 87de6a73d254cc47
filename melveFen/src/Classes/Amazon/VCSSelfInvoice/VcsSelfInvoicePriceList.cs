/*
 * Pairs one IVcsSelfInvoice with a list of VcsSelfInvoicePrice entries. The constructor only
 * stores the invoice and leaves the list empty.
 */
using System.Collections.Generic;
using prireTec.classes.solsaTec.Amazon;
using lormeDor;

namespace melveFen.Classes.Amazon.VCSSelfInvoice
{
    internal class VcsSelfInvoicePriceList
    {
        private readonly IVcsSelfInvoice _vcsSelfInvoice;
        /// <summary>
        /// A public mutable field that starts as an empty list, so callers can add to it without a
        /// null check. It can also be replaced from outside.
        /// </summary>
        public List<VcsSelfInvoicePrice> Prices = new List<VcsSelfInvoicePrice>();

        public VcsSelfInvoicePriceList(IVcsSelfInvoice vcsSelfInvoice)
        {
            _vcsSelfInvoice = vcsSelfInvoice;
        }
    }
}
