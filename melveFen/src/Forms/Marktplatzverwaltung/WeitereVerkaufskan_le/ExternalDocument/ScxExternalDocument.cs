/*
 * Embeds a themed WPF ContentControl in a WinForms UserControl through an ElementHost that fills
 * it, so a WinForms window can show the view of an IMarktplatzverwaltungScxOverviewModel.
 * Assigning Model hands that model's ViewModel to the content control; Dispose releases the host
 * before the components container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using melveFen.WawiKern;
using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Scx.ApplicationServices;
using CYLATRO.WPF.Extensions;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.ExternalDocument;

/// <summary>
/// WinForms host for the WPF view of the further sales channels' external documents (in no file of the first commit; written as the window's other WPF-hosted lists).
/// </summary>
[ToolboxItem(false)]
public class ScxExternalDocument : System.Windows.Forms.UserControl
{
    private IMarktplatzverwaltungScxOverviewModel? _model;
    private readonly ContentControl _wpfContent;
    private IContainer? components;
    private ElementHost wpfHost;

    public ScxExternalDocument()
    {
        InitializeComponent();
        _wpfContent = ContentControlFactory.CreateContentControlWithDevExpressTheme();
        wpfHost.Child = _wpfContent;
    }

    /// <summary>
    /// Hidden keeps the designer from serializing this run-time model into InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IMarktplatzverwaltungScxOverviewModel? Model
    {
        get => _model;
        set
        {
            // Only a real change rebinds: object.Equals counts two nulls as equal and otherwise
            // asks the old model's Equals.
            if (!Equals(_model, value))
            {
                _model = value;
                // DataContext and Content both take the view model; a null model clears them.
                _wpfContent.DataContext = value?.ViewModel;
                _wpfContent.Content     = value?.ViewModel;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // On the finalizer path (disposing false) the host and components are left alone, and only
        // the base dispose runs.
        if (disposing)
        {
            wpfHost.DisposeElementHost();
            components?.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        wpfHost = new ElementHost();
        SuspendLayout();
        wpfHost.Dock = DockStyle.Fill;
        wpfHost.Location = new Point(0, 0);
        wpfHost.Name = "wpfHost";
        wpfHost.Size = new Size(150, 150);
        wpfHost.TabIndex = 0;
        wpfHost.Text = "elementHost";
        wpfHost.Child = null;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(wpfHost);
        Name = "ScxExternalDocument";
        ResumeLayout(false);
    }
}
