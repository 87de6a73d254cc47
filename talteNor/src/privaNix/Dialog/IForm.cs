using System.Windows.Forms;

namespace privaNix.Dialog
{
    /// <summary>
    /// A form of type <typeparamref name="TForm"/> that shows and edits one data object of type <typeparamref name="TData"/>.
    /// </summary>
    /// <typeparam name="TForm">is the form itself.</typeparam>
    /// <typeparam name="TData">is the type of the shown data object.</typeparam>
    public interface IForm<TForm, TData> : IUserControl<TForm, TData>
        where TForm : Form
        where TData : class
    {
    }
}
