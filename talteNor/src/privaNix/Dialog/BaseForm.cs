using System;
using System.Windows.Forms;

namespace privaNix.Dialog
{
    /// <summary>
    /// Grundlage der Formulare mit Bindung: ruft <see cref="InitializeBinding"/> einmal beim Laden auf.
    /// </summary>
    public class BaseForm : Form, IUserControlBase
    {
        private ErrorProvider _errorProvider;
        private bool _bindingInitialized;

        ErrorProvider IUserControlBase.ErrorProvider => _errorProvider ??= new ErrorProvider { ContainerControl = this };

        /// <summary>
        /// Lässt den Binder seine Fehler an diesem (im Designer angelegten) ErrorProvider anzeigen.
        /// </summary>
        protected void SetErrorProvider(ErrorProvider errorProvider)
        {
            _errorProvider = errorProvider;
        }

        /// <summary>
        /// Bindet die Steuerelemente an die Datenquelle; wird einmal beim Laden aufgerufen.
        /// </summary>
        protected virtual void InitializeBinding()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode && !_bindingInitialized)
            {
                _bindingInitialized = true;
                InitializeBinding();
            }

            base.OnLoad(e);
        }
    }
}
