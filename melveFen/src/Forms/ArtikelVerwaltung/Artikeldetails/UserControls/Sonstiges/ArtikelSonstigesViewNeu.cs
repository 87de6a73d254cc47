/*
 * Shows an assigned view model inside a WinForms control through WPF. The constructor places one
 * themed ContentControl in a docked ElementHost, and each ViewModel change points that control's
 * DataContext and Content at the new object. Dispose tears down the host before the designer
 * components.
 */
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.WPF.Extensions;
using melveFen.WawiKern;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
    [ToolboxItem(false)]
    public class ArtikelSonstigesViewNeu : System.Windows.Forms.UserControl
    {
        private IDeprecatedViewModel _viewModel;
        private readonly ContentControl _wpfContent;
        private IContainer components;
        private ElementHost wpfHost;

        public ArtikelSonstigesViewNeu()
        {
            // Must run before the next two lines, because wpfHost is only created inside
            // InitializeComponent.
            InitializeComponent();
            _wpfContent = ContentControlFactory.CreateContentControlWithDevExpressTheme();
            wpfHost.Child = _wpfContent;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDeprecatedViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // Assigning the same instance again does nothing, so the WPF content is not set
                // again.
                if (_viewModel != value)
                {
                    _viewModel = value;
                    // Null is passed through as well, which clears both DataContext and Content of
                    // the hosted control.
                    _wpfContent.DataContext = value;
                    _wpfContent.Content = value;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cleanup only happens when disposing is true.
                wpfHost.DisposeElementHost();
                wpfHost.Child = null;
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            wpfHost = new ElementHost();
            SuspendLayout();
            wpfHost.Dock = DockStyle.Fill;
            wpfHost.Location = new System.Drawing.Point(0, 0);
            wpfHost.Name = "wpfHost";
            wpfHost.Size = new System.Drawing.Size(150, 150);
            wpfHost.TabIndex = 0;
            wpfHost.Text = "elementHost1";
            wpfHost.Child = null;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(wpfHost);
            Name = "ArtikelSonstigesViewNeu";
            ResumeLayout(false);
        }
    }
}
