namespace CYLATRO.Entities.TableTypes.Rechnung
{
    /// <summary>
    /// A credit note that a marketplace's upload procedure (Amazon.spIduUploadWawiGutschrift, SCX.spUploadWawiGutschrift) takes.
    /// </summary>
    public class UploadWawiGutschriftParam
    {
        public int kGutschrift { get; set; }
    }
}
