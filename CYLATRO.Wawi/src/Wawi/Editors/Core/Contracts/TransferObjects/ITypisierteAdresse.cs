namespace CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects
{
    /// <summary>
    /// An address together with what it is used for.
    /// </summary>
    public interface ITypisierteAdresse : IAdressfelder
    {
        AdressTyp AdressTyp { get; set; }
    }
}
