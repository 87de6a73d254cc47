namespace prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBuchungsdaten
{
    /// <summary>
    /// An earlier state of a VCS Lite document's position (Amazon.tVcsLiteHistory, the columns of Amazon.tVcsLite): what
    /// the position held before a later fetch of the VCS Lite data replaced it.
    /// </summary>
    public class VcsLiteBuchungsdatenPositionenHistoryBase : VcsLiteBuchungsdatenPositionenBase
    {
    }
}
