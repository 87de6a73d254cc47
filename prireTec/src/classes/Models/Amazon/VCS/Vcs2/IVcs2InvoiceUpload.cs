namespace prireTec.classes.Models.Amazon.VCS.Vcs2
{
    /// <summary>
    /// An invoice of the older VCS document upload: the members its upload row (RechnungVidr, RechnungDataVidr) reads.
    /// </summary>
    public interface IVcs2InvoiceUpload
    {
        /// <summary>The invoice (tRechnung).</summary>
        int RechnungId { get; }

        /// <summary>The name of the invoice's PDF in the upload.</summary>
        string Filename { get; }

        /// <summary>Amazon's shipment id, which the invoice's amounts are summed by.</summary>
        string ShippingId { get; }

        /// <summary>The Amazon account (pf_user.kUser).</summary>
        int UserId { get; }

        string InvoiceNumber { get; }
    }
}
