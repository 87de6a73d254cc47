/*
 * Lets a dialog controller bind its form to its data record by overriding the base SetDataSource
 * hook. The constraints tie the form to IUserControl and the record to ICanSaveToDatabase over the
 * same TDataSource.
 */
using System.Runtime.CompilerServices;
using privaNix.Dialog;
using prireTec.Collections;
using melveFen.Forms.Binder;

namespace melveFen.Classes
{
    public abstract class UserDialogControllerAsync<TController, TForm, TDataSource> : DialogControllerAsync<TController, TForm, TDataSource>
        where TController : DialogControllerAsync<TController, TForm, TDataSource>, new()
        where TForm : System.Windows.Forms.Form, IUserControl<TForm, TDataSource>
        where TDataSource : class, ICanSaveToDatabase
    {
        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetDataSource()
        {
            // Hands the base controller's Form and DataSource to the shared extension helper.
            UserControlExtensions.SetDataSource<TForm, TDataSource>(Form, DataSource);
        }
    }
}
