using System.Windows.Forms;

namespace privaNix.Dialog
{
    /// <summary>
    /// A control of type <typeparamref name="TControl"/> that shows and edits one data object of type <typeparamref name="TData"/>
    /// through the binder that 001's GetBinder/SetDataSource helpers keep for it.
    /// </summary>
    /// <typeparam name="TControl">is the control itself.</typeparam>
    /// <typeparam name="TData">is the type of the shown data object.</typeparam>
    public interface IUserControl<TControl, TData> : IUserControlBase, IViewFor<TData>
        where TControl : Control
        where TData : class
    {
    }
}
