// Stand-in for the banking SDK's dialog of a custom EBICS order (not served by NuGet): the order type and an optional period.
using System;
using System.Windows.Forms;

namespace Galvira.EBICS.Admin
{
    public class EbicsOrderTypeInputForm : Form
    {
        private readonly TextBox _orderType = new TextBox { Name = "tbOrderType", Dock = DockStyle.Top, MaxLength = 3 };
        private readonly DateTimePicker _from = new DateTimePicker { Name = "dtpFrom", Dock = DockStyle.Top, ShowCheckBox = true, Checked = false };
        private readonly DateTimePicker _to = new DateTimePicker { Name = "dtpTo", Dock = DockStyle.Top, ShowCheckBox = true, Checked = false };

        public EbicsOrderTypeInputForm()
        {
            Text = "EBICS-Auftrag";
            foreach (var (label, box) in new (string, Control)[] { ("Bis", _to), ("Von", _from), ("Auftragsart", _orderType) })
            {
                Controls.Add(box);
                Controls.Add(new Label { Text = label, Dock = DockStyle.Top });
            }

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            var cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var ok = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string OrderType => _orderType.Text.Trim().ToUpperInvariant();

        public bool FromDateEnabled => _from.Checked;

        public DateTime FromDate => _from.Value.Date;

        public bool ToDateEnabled => _to.Checked;

        public DateTime ToDate => _to.Value.Date;
    }
}
