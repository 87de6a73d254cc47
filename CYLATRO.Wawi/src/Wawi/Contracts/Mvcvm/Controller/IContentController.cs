using CYLATRO.Mvvm.Controller;

namespace CYLATRO.Wawi.Contracts.Mvcvm.Controller
{
    /// <summary>
    /// A controller whose view model a host shows as its content.
    /// </summary>
    public interface IContentController : IController
    {
        object ContentViewModel { get; }
    }
}
