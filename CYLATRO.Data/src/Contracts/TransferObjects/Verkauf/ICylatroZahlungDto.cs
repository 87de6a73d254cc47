namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// A payment as the old core's record holds it (tZahlung), handed to the payment builder to copy
    /// (<c>IZahlungBuilder.CopyFromCylatroZahlung</c>); the record <c>cylatroZahlung</c> is one.
    /// </summary>
    public interface ICylatroZahlungDto
    {
    }
}
