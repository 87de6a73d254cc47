/*
 * Hosts a WPF content control inside a Windows Forms user control and shows the view model of an
 * assigned subscription overview model in it. The constructor builds the designer layout first, so
 * the ElementHost exists before the themed content control is created and attached as its child.
 * Assigning Model swaps the displayed view model, and disposal releases the host before the
 * component container.
 */
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Verwaltung;
using CYLATRO.WPF.Extensions;
using melveFen.WawiKern;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
namespace melveFen.Forms.Verkaufsverwaltung.Abonnementliste;

[ToolboxItem(false)]
public class AbonnementNeu : System.Windows.Forms.UserControl
{
    private IAbonnementOverviewModel _model;
    private readonly ContentControl _wpfContent;
    private IContainer components;
    private ElementHost wpfHost;
    
    public AbonnementNeu()
    {
        InitializeComponent();
        _wpfContent = ContentControlFactory.CreateContentControlWithDevExpressTheme();
        wpfHost.Child = _wpfContent;
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IAbonnementOverviewModel Model
    {
        get => _model;
        set
        {
            // The static object.Equals call lets a model type's own Equals override decide whether
            // a reassignment is skipped and the content left as it is.
            if (!Equals(_model, value))
            {
                _model = value;
                _wpfContent.DataContext = value.ViewModel;
                _wpfContent.Content = value.ViewModel;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Only on explicit disposal: the WPF host is released first, then the container.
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
            // AbonnementNeu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wpfHost);
            this.Name = "AbonnementNeu";
            this.ResumeLayout(false);

    }
    #endregion
}
