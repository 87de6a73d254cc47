namespace CYLATRO.Entities.TableTypes.Rechnung
{
    /// <summary>
    /// An invoice that a marketplace's upload procedure (Amazon.spIduUploadWawiRechnung, SCX.spUploadWawiRechnung) takes.
    /// </summary>
    public class UploadWawiRechnungParam
    {
        public int kRechnung { get; set; }
    }
}
