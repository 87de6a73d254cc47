namespace prireTec.classes.solsaTec.Amazon
{
    /// <summary>
    /// A position of Amazon's VCS self-invoice data moved to the history (Amazon.tVcsSelfInvoiceHistory, the columns of
    /// Amazon.tVcsSelfInvoice).
    /// </summary>
    public class cylatroVcsselfinvoicehistory : cylatroVcsselfinvoice
    {
        public cylatroVcsselfinvoicehistory()
            : base("Amazon.tVcsSelfInvoiceHistory")
        {
        }
    }
}
