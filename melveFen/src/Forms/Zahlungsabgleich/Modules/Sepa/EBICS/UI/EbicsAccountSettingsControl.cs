/*
 * Builds an account settings panel as a three-column table: section headings span every column,
 * labels sit on the left, and inputs sit on the right. The fetch-method and booking-status
 * drop-downs are bound to lists of items, and the properties read and write through each list's
 * value member. The constructor sets the data sources and the display and value members, so the
 * properties only work once it has run.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI
{
    /// <summary>
    /// The settings tab of the EBICS account dialog: which bookings are fetched (booked, pending or both), the fetch
    /// method (camt or SWIFT) and whether batch bookings are used. Laid out as the FinTS account's settings tab.
    /// </summary>
    [ToolboxItem(false)]
    public class EbicsAccountSettingsControl : UserControl
    {
        private readonly TableLayoutPanel tableLayoutPanel1 = new TableLayoutPanel();
        private readonly Label lblUmsatzabruf = new Label { Text = "Umsatzabruf" };
        private readonly Label lblFetchMethod = new Label { Text = "Methode:" };
        private readonly ComboBox cmbFetchMethod = new ComboBox { Name = "cmbFetchMethod", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly Label lblBuchungsstatus = new Label { Text = "Umsätze:" };
        private readonly ComboBox cmbBuchungsstatus = new ComboBox { Name = "cmbBuchungsstatus", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly Label lblBatchBookings = new Label { Text = "Sammelbuchungen" };
        private readonly CheckBox cbBatchBookings = new CheckBox { Name = "cbBatchBookings", Text = "Sammelbuchungen verwenden", AutoSize = true };

        public EbicsAccountSettingsControl()
        {
            BackColor = SystemColors.Window;
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.BackColor = Color.White;
            tableLayoutPanel1.Padding = new Padding(20, 0, 0, 0);
            tableLayoutPanel1.ColumnCount = 3;
            // The first column is 145 pixels wide for labels, the second is a 20-pixel gap, and
            // the third takes the remaining width for the inputs.
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // These two labels are section headings: bold, auto-sized and with extra vertical
            // margin, and each spans all three columns.
            foreach (var label in new[] { lblUmsatzabruf, lblBatchBookings })
            {
                label.AutoSize = true;
                label.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold);
                label.Margin = new Padding(3, 6, 0, 6);
            }

            // Field labels fill their cell and are right-aligned, so they sit against the gap
            // column next to their input.
            foreach (var label in new[] { lblFetchMethod, lblBuchungsstatus })
            {
                label.Dock = DockStyle.Fill;
                label.TextAlign = ContentAlignment.MiddleRight;
            }

            tableLayoutPanel1.Controls.Add(lblUmsatzabruf, 0, 0);
            tableLayoutPanel1.SetColumnSpan(lblUmsatzabruf, 3);
            tableLayoutPanel1.Controls.Add(lblFetchMethod, 0, 1);
            tableLayoutPanel1.Controls.Add(cmbFetchMethod, 2, 1);
            tableLayoutPanel1.Controls.Add(lblBuchungsstatus, 0, 2);
            tableLayoutPanel1.Controls.Add(cmbBuchungsstatus, 2, 2);
            tableLayoutPanel1.Controls.Add(lblBatchBookings, 0, 3);
            tableLayoutPanel1.SetColumnSpan(lblBatchBookings, 3);
            // The checkbox has no label of its own, so it goes straight into the input column of
            // row 4, lined up with the drop-downs above.
            tableLayoutPanel1.Controls.Add(cbBatchBookings, 2, 4);
            Controls.Add(tableLayoutPanel1);

            // Fetch methods are listed in alphabetical order of their display name, not in enum
            // order, so the list index says nothing about the value.
            cmbFetchMethod.DataSource = new BindingSource { DataSource = EnumReader.GetValues<EbicsFetchMethod>().OrderBy(item => item.DisplayName).ToList() };
            cmbFetchMethod.DisplayMember = nameof(EnumValue.DisplayName);
            cmbFetchMethod.ValueMember = nameof(EnumValue.Value);
            // The booking-status list is a fixed array shown in the order written: booked,
            // non-booked, then both.
            cmbBuchungsstatus.DataSource = new[]
            {
                new KeyValuePair(SepaTransactionBookingStatus.OnlyBookedTransactions, "Nur gebuchte Umsätze"),
                new KeyValuePair(SepaTransactionBookingStatus.OnlyNonBookedTransactions, "Nur vorgemerkte Umsätze"),
                new KeyValuePair(SepaTransactionBookingStatus.AllTransactions, "Gebuchte und vorgemerkte Umsätze"),
            };
            cmbBuchungsstatus.DisplayMember = nameof(KeyValuePair.Text);
            cmbBuchungsstatus.ValueMember = nameof(KeyValuePair.Status);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EbicsFetchMethod FetchMethod
        {
            // SelectedValue is the bound Value member of the selected item, so an item must be
            // selected before this is read.
            get => (EbicsFetchMethod)cmbFetchMethod.SelectedValue;
            // Selection matches on the bound Value member, which is why the enum is passed as an
            // int here.
            set => cmbFetchMethod.SelectedValue = (int)value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SepaTransactionBookingStatus Buchungsstatus
        {
            get => (SepaTransactionBookingStatus)cmbBuchungsstatus.SelectedValue;
            // Unlike FetchMethod, the enum itself is passed, because the bound Status member holds
            // the enum type.
            set => cmbBuchungsstatus.SelectedValue = value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseBatchBookings
        {
            get => cbBatchBookings.Checked;
            set => cbBatchBookings.Checked = value;
        }

        /// <summary>
        /// Private pair type bound to the booking-status list: Status is its value member and Text
        /// its display member, both named by nameof.
        /// </summary>
        private sealed class KeyValuePair
        {
            public KeyValuePair(SepaTransactionBookingStatus status, string text)
            {
                Status = status;
                Text = text;
            }

            public SepaTransactionBookingStatus Status { get; }

            public string Text { get; }
        }
    }
}
