using System;
using System.Windows.Forms;
using privaNix.Dialog;

namespace privaNix
{
    /// <summary>
    /// Grundlage der eigenen Steuerelemente: ruft <see cref="InitializeBinding"/> einmal auf, sobald das Steuerelement in
    /// sein Elternelement eingefügt wird, sonst beim Laden.
    /// </summary>
    public class cylatroUserControl : UserControl, IUserControlBase
    {
        private ErrorProvider _errorProvider;
        private bool _bindingInitialized;

        ErrorProvider IUserControlBase.ErrorProvider => _errorProvider ??= new ErrorProvider { ContainerControl = this };

        /// <summary>
        /// Bindet die Steuerelemente an die Datenquelle; wird einmal aufgerufen.
        /// </summary>
        protected virtual void InitializeBinding()
        {
        }

        protected override void InitLayout()
        {
            base.InitLayout();
            EnsureBinding();
        }

        protected override void OnLoad(EventArgs e)
        {
            EnsureBinding();
            base.OnLoad(e);
        }

        private void EnsureBinding()
        {
            if (!DesignMode && !_bindingInitialized)
            {
                _bindingInitialized = true;
                InitializeBinding();
            }
        }
    }
}
