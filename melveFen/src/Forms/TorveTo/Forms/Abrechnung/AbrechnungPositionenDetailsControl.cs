/*
 * Details control for AbrechnungPositionItem records that holds one child FormBase,
 * Einzelnachweis, filling the control. The constructor applies the designer layout first and then
 * creates the child and adds it to Controls.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace melveFen.Forms.TorveTo.Forms.Abrechnung;

using melveFen.Forms.TorveTo.Models.Abrechnung;

[System.ComponentModel.ToolboxItem(false)]
public class AbrechnungPositionenDetailsControl : DetailsControlBase<AbrechnungPositionItem>
{
    public AbrechnungPositionenDetailsControl()
    {
        InitializeComponent();
        
        Einzelnachweis = new FormBase
        {
            Dock = DockStyle.Fill,
            AutoSize = true,
            Name = nameof(Einzelnachweis)
        };
        
        Controls.Add(Einzelnachweis);
    }

    /// <summary>
    /// Hidden from designer serialization. A later assignment replaces only the reference: the
    /// control added to Controls in the constructor stays there.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FormBase Einzelnachweis { get; set; }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        //
        // AbrechnungPositionenDetailsControl
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Name = nameof(AbrechnungPositionenDetailsControl);
        Size = new Size(555, 241);
        ResumeLayout(false);
    }

    private IContainer components = null;
}
