namespace prireTec.classes.Models.Amazon.VCS.Vcs2
{
    /// <summary>
    /// A credit note of the older VCS document upload: the members its upload row (GutschriftVidr, GutschriftDataVidr) reads.
    /// </summary>
    public interface IVcs2InvoiceCorrectionUpload
    {
        /// <summary>The credit note (tgutschrift).</summary>
        int GutschriftId { get; }

        /// <summary>The name of the credit note's PDF in the upload.</summary>
        string Filename { get; }

        /// <summary>Amazon's shipment id.</summary>
        string ShippingId { get; }

        /// <summary>Amazon's transaction id of the return or refund, which the credit note's amounts are summed by.</summary>
        string TransactionId { get; }

        /// <summary>The Amazon account (pf_user.kUser).</summary>
        int UserId { get; }

        string InvoiceNumber { get; }
    }
}
