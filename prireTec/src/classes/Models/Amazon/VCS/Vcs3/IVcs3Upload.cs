namespace prireTec.classes.Models.Amazon.VCS.Vcs3
{
    /// <summary>
    /// A document of the IDU upload (invoice or credit note, the kind given by its caller): the members its upload row
    /// (IduEntity, IduEntityData) reads.
    /// </summary>
    public interface IVcs3Upload
    {
        /// <summary>The document's key.</summary>
        int RechnungId { get; }

        /// <summary>The name of the document's PDF in the upload.</summary>
        string Filename { get; }

        /// <summary>Amazon's order id.</summary>
        string OrderId { get; }

        string InvoiceNumber { get; }
    }
}
