using System.Windows.Forms;

namespace privaNix.Dialog
{
    /// <summary>
    /// A view (form or control) that binds its data through a binder; the binder reports its errors to <see cref="ErrorProvider"/>.
    /// </summary>
    public interface IUserControlBase
    {
        /// <summary>
        /// The error provider of the view, created on first use.
        /// </summary>
        ErrorProvider ErrorProvider { get; }
    }
}
