using System;
using System.Windows.Forms;

namespace melveFen.Workflows.KonfigurationItems;

/// <summary>
/// A setting of an action panel that may be a DotLiquid template: its text field and the switch whether the text is
/// rendered against the object of the event (<see cref="IsLiquidProperty"/>).
/// </summary>
public class DotLiquidDialogItem : UserControl
{
    public readonly TextBox stringTextBox = new TextBox { Dock = DockStyle.Fill };

    private readonly CheckBox _liquid = new CheckBox { Text = "DotLiquid", AutoSize = true, Dock = DockStyle.Right };

    public DotLiquidDialogItem()
    {
        Height = stringTextBox.PreferredHeight;
        Controls.Add(stringTextBox);
        Controls.Add(_liquid);
        _liquid.CheckedChanged += (sender, e) => IsLiquidChanged?.Invoke(this, EventArgs.Empty);
    }

    public event EventHandler IsLiquidChanged;

    public bool IsLiquidProperty
    {
        get => _liquid.Checked;
        set => _liquid.Checked = value;
    }

    /// <summary>Empties the text and switches the template off.</summary>
    public void Reset()
    {
        stringTextBox.Text = string.Empty;
        IsLiquidProperty = false;
    }
}
