/*
 * Embeds a themed WPF content control in a Windows Forms user control and displays the view model
 * of the assigned offer overview model. InitializeComponent must run before the content control is
 * attached, because it creates the ElementHost that the constructor fills. Setting Model replaces
 * both the binding context and the displayed content.
 */
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung;
using CYLATRO.WPF.Extensions;
using melveFen.WawiKern;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
namespace melveFen.Forms.Verkaufsverwaltung.Angebotsliste;

[ToolboxItem(false)]
public class AngebotNeu : System.Windows.Forms.UserControl
{
    private IAngebotOverviewModel _model;
    private readonly ContentControl _wpfContent;
    private IContainer components;
    private ElementHost wpfHost;
    
    public AngebotNeu()
    {
        InitializeComponent();
        _wpfContent = ContentControlFactory.CreateContentControlWithDevExpressTheme();
        wpfHost.Child = _wpfContent;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IAngebotOverviewModel Model
    {
        get => _model;
        set
        {
            // With interface-typed operands this is a reference comparison. Assigning the same
            // instance again does nothing, while an equal but distinct instance still refreshes
            // the view.
            if (_model != value)
            {
                _model = value;
                _wpfContent.DataContext = value.ViewModel;
                _wpfContent.Content = value.ViewModel;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // The host is released before the designer container.
        if (disposing)
        {
            wpfHost.DisposeElementHost();
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.wpfHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // wpfHost
            // 
            this.wpfHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wpfHost.Location = new System.Drawing.Point(0, 0);
            this.wpfHost.Name = "wpfHost";
            this.wpfHost.Size = new System.Drawing.Size(150, 150);
            this.wpfHost.TabIndex = 0;
            this.wpfHost.Text = "elementHost1";
            this.wpfHost.Child = null;
            // 
            // AngebotNeu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wpfHost);
            this.Name = "AngebotNeu";
            this.ResumeLayout(false);

    }
    #endregion
}
