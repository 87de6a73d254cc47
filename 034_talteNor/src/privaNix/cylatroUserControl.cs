using System;
using System.Windows.Forms;
using privaNix.Dialog;

namespace privaNix
{
    /// <summary>
    /// Grundlage der eigenen Steuerelemente: ruft <see cref="InitializeBinding"/> einmal beim Laden auf.
    /// </summary>
    public class cylatroUserControl : UserControl, IUserControlBase
    {
        private ErrorProvider _errorProvider;
        private bool _bindingInitialized;

        ErrorProvider IUserControlBase.ErrorProvider => _errorProvider ??= new ErrorProvider { ContainerControl = this };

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
