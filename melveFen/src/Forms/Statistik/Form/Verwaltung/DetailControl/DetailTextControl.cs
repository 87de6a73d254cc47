using System.ComponentModel;
using System.Windows.Forms;
using privaNix;

namespace melveFen.Forms.Statistik.Form.Verwaltung.DetailControl;

/// <summary>
/// The summary tab of the result: the evaluation's details as text.
/// </summary>
[ToolboxItem(false)]
public class DetailTextControl : cylatroUserControl
{
    private readonly TextBox _tbDetails = new() { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

    public DetailTextControl()
    {
        Controls.Add(_tbDetails);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string DetaillierteInformationen
    {
        get => _tbDetails.Text;
        set => _tbDetails.Text = value ?? string.Empty;
    }
}
