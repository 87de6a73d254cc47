namespace CYLATRO.Wawi.Contracts.Mvcvm.Controller
{
    /// <summary>
    /// A controller whose <see cref="ViewModel" /> a host shows; the host initializes it before showing it.
    /// </summary>
    public abstract class WawiContentControllerBase<TViewModel> : IContentController
        where TViewModel : class
    {
        public TViewModel ViewModel { get; protected set; }

        public object ContentViewModel => ViewModel;

        public void Initialize()
        {
            OnInitialize();
        }

        protected virtual void OnInitialize()
        {
        }
    }
}
