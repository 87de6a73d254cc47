namespace CYLATRO.Data.Contracts.TransferObjects.Amazon.Buchungsdaten
{
    /// <summary>
    /// The error code of a VCS Lite document (column nFehlercode of Amazon.tVcsLite), as the Amazon sync stores it. No file
    /// names a member: the list shows the stored number.
    /// </summary>
    public enum VcsLiteFehlercode
    {
    }
}
