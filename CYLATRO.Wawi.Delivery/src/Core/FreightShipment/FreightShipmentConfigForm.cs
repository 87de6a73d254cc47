/*
 * Builds a fixed-size modal dialog in code: three labelled text boxes in a two-column table, with
 * OK and Abbrechen buttons below them. The constructor copies the initial values into the boxes.
 * The buttons' DialogResult values close the dialog with OK or Cancel, and the caller reads Values
 * once ShowDialog returns.
 */
using System.Windows.Forms;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;

namespace CYLATRO.Wawi.Delivery.Core.FreightShipment;

/// <summary>
/// Dialog to edit the freight-shipment settings (note, product, additional services) of a
/// shipping method; OK keeps the edited texts, Cancel discards them.
/// </summary>
public class FreightShipmentConfigForm : Form
{
    /// <summary>
    /// Each box fills its table cell; the note and the additional services span several lines, the
    /// product only one.
    /// </summary>
    private readonly TextBox _note = new TextBox { Dock = DockStyle.Fill, Multiline = true };
    private readonly TextBox _product = new TextBox { Dock = DockStyle.Fill };
    private readonly TextBox _additionalServices = new TextBox { Dock = DockStyle.Fill, Multiline = true };

    public FreightShipmentConfigForm(IFreightShipmentConfig initialValues)
    {
        this.Text = "Speditionsversand";
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.MinimizeBox = false;
        this.MaximizeBox = false;
        this.ClientSize = new System.Drawing.Size(420, 260);

        // The null-conditional reads let a null initialValues open the dialog with empty boxes
        // instead of throwing.
        this._note.Text = initialValues?.Note;
        this._product.Text = initialValues?.Product;
        this._additionalServices.Text = initialValues?.AdditionalServices;

        var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
        var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right };
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
        // With right-to-left flow the control added first sits at the far right, so Abbrechen ends
        // up to the right of OK.
        buttons.Controls.Add(cancel);
        buttons.Controls.Add(ok);

        var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 4 };
        layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        // The note row and the additional-services row split the height left over by the
        // auto-sized product and button rows, 50 percent each.
        layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
        layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layout.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
        layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layout.Controls.Add(new Label { Text = "Hinweis", AutoSize = true }, 0, 0);
        layout.Controls.Add(this._note, 1, 0);
        layout.Controls.Add(new Label { Text = "Produkt", AutoSize = true }, 0, 1);
        layout.Controls.Add(this._product, 1, 1);
        layout.Controls.Add(new Label { Text = "Zusatzleistungen", AutoSize = true }, 0, 2);
        layout.Controls.Add(this._additionalServices, 1, 2);
        layout.Controls.Add(buttons, 1, 3);
        this.Controls.Add(layout);

        // Enter presses OK and Escape presses Abbrechen.
        this.AcceptButton = ok;
        this.CancelButton = cancel;
    }

    /// <summary>
    /// The settings as they stand in the dialog.
    /// </summary>
    public FreightShipmentConfig Values => new FreightShipmentConfig
    {
        Note = this._note.Text,
        Product = this._product.Text,
        AdditionalServices = this._additionalServices.Text,
    };
}
