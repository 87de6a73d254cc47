/*
 * Details control for AbrechnungItem records that holds one child FormBase, Positionen, docked to
 * fill the whole control. The constructor first applies the designer layout, then creates the
 * child and adds it to Controls.
 */
using System.Windows.Forms;
namespace melveFen.Forms.TorveTo.Forms.Abrechnung;

using melveFen.Forms.TorveTo.Models.Abrechnung;
using System.ComponentModel;


[System.ComponentModel.ToolboxItem(false)]
public class AbrechnungDetailsControl : DetailsControlBase<AbrechnungItem>
{
    public AbrechnungDetailsControl()
    {
        InitializeComponent();
        
        Positionen = new FormBase
        {
            Dock = DockStyle.Fill,
            AutoSize = true,
            Name = nameof(Positionen)
        };
        
        Controls.Add(Positionen);
    }

    /// <summary>
    /// Hidden keeps the designer from writing this property into generated code. Assigning a new
    /// FormBase later does not remove the old one from Controls or add the new one.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public FormBase Positionen { get; set; }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never creates components, so it stays null here; Positionen is
        // disposed through the base class as a child control.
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
        // AbrechnungDetailsControl
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Name = nameof(AbrechnungDetailsControl);
        ResumeLayout(false);
    }

    private IContainer components = null;
}
