namespace CYLATRO.Mvvm.Controller
{
    /// <summary>
    /// A controller that its host initializes before showing its content.
    /// </summary>
    public interface IController
    {
        void Initialize();
    }
}
