namespace prireTec.BusinessLayer
{
    /// <summary>
    /// A row of a list's business layer: the record of one object that a list's view model wraps.
    /// </summary>
    public interface IBusinessBase
    {
    }
}
