namespace CYLATRO.Data.Contracts.TransferObjects.Attribute
{
    /// <summary>
    /// The field types of attributes and custom fields; a member's number is its kFeldTyp in tFeldTyp.
    /// Only the members the built code names; no file gives their numbers: the ones below are chosen.
    /// </summary>
    public enum FeldTyp
    {
        SprachabhaengigeListe = 12,
        HtmlFormatiert = 13,
    }
}
