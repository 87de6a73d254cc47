namespace CYLATRO.Shared.DataContract.Common
{
    /// <summary>
    /// The kind of an entry of the marketplace sync's log book.
    /// </summary>
    public enum eLogbuchEintragTyp
    {
        Error
    }
}
