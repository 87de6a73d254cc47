/*
 * Shows a WPF view model inside a WinForms control by way of an ElementHost. Assigning
 * HostedControl builds a new themed ContentControl, sets the view model as its content and makes
 * it the host's child. Assigning the same instance again does nothing.
 */
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.WPF.Extensions;
using melveFen.WawiKern;
using System.ComponentModel;
using System.Windows.Forms;
using ElementHost = System.Windows.Forms.Integration.ElementHost;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Lieferantenzuordnung
{
    [ToolboxItem(false)]
    public partial class LieferantenHostControl : UserControl
    {
        private IDeprecatedViewModel? _hostedControl;

        public LieferantenHostControl() => this.InitializeComponent();

        /// <summary>
        /// Hidden from designer serialization, so the forms designer never writes this property
        /// into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDeprecatedViewModel? HostedControl
        {
            get => this._hostedControl;
            set
            {
                // The check compares references. Assigning null still replaces the child with a
                // new, empty content control.
                if (!ReferenceEquals(this._hostedControl, value))
                {
                    this._hostedControl = value;

                    var contentControl =
                        ContentControlFactory.CreateContentControlWithDevExpressTheme();
                    contentControl.Content = value;

                    this.wpfContentHost.Child = contentControl;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The element host is released only when disposal comes from Dispose rather than
            // the finalizer.
            if (disposing)
            {
                // Disposes the host first, then clears its child and disposes the designer's
                // components.
                this.wpfContentHost.DisposeElementHost();
                this.wpfContentHost.Child = null;
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
