using System.Windows.Forms;

namespace melveFen.ControllerClasses.Connector.Abgleich;

/// <summary>
/// Asks, before a connector shop is synced after the Wawi was reset, how the sync goes on: with the shop cleared, or
/// with the shop's queue and the connector's keys of the Wawi removed (<see cref="ClearShop"/> false). OK goes on,
/// Cancel breaks the sync off. In no file of the first commit: written from its caller (the connector shops' sync of
/// the marketplace window).
/// </summary>
public class WawiResetQuestionForm : Form
{
    private readonly RadioButton _shopLeeren;

    public WawiResetQuestionForm()
    {
        Text = "Wawi zurückgesetzt";
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = false;
        MaximizeBox = false;
        ClientSize = new System.Drawing.Size(420, 150);

        _shopLeeren = new RadioButton { Text = "Shop leeren", Left = 12, Top = 12, Width = 390 };
        var zuordnungenLoeschen = new RadioButton { Text = "Zuordnungen des Shops löschen", Left = 12, Top = 40, Width = 390, Checked = true };
        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 236, Top = 110, Width = 80 };
        var abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Left = 326, Top = 110, Width = 80 };
        Controls.AddRange(new Control[] { _shopLeeren, zuordnungenLoeschen, ok, abbrechen });
        AcceptButton = ok;
        CancelButton = abbrechen;
    }

    /// <summary>Whether the shop is to be cleared.</summary>
    public bool ClearShop => _shopLeeren.Checked;
}
