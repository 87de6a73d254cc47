using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Binder
{
    /// <summary>
    /// Binds a view model to the properties of the control that shows it, as <see cref="SimpleObjectBinder{TData}"/> does
    /// for a data object; the view model checks its own values.
    /// </summary>
    /// <typeparam name="TViewModel">is the type of the bound view model.</typeparam>
    public class SimpleViewModelBinder<TViewModel> : SimpleObjectBinder<TViewModel> where TViewModel : class, INotifyPropertyChanged
    {
        public SimpleViewModelBinder(Control control, ErrorProvider errorProvider)
            : base(control, errorProvider)
        {
        }
    }
}
