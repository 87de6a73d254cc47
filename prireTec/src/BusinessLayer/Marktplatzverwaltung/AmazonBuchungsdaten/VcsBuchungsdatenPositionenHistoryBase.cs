namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten
{
    /// <summary>
    /// An earlier state of a VCS document's position (Amazon.tVcsHistory, the columns of Amazon.tVcs): what the position
    /// held before a later fetch of the VCS data replaced it.
    /// </summary>
    public class VcsBuchungsdatenPositionenHistoryBase : VcsBuchungsdatenPositionenBase
    {
    }
}
