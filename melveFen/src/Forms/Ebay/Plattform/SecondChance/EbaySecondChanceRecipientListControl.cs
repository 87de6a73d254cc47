using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes.Ebay.SecondChance;

namespace melveFen.Forms.Ebay.Plattform.SecondChance
{
    /// <summary>
    /// The list of the bidders to whom a second chance offer can go, one of them chosen (in no file; written from
    /// SecondChanceDialog, which sets and reads these members).
    /// </summary>
    internal class EbaySecondChanceRecipientListControl : UserControl
    {
        private readonly ListBox _lbEmpfaenger = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private BindingList<EbaySecondChanceRecipient> _dataSource;

        public EbaySecondChanceRecipientListControl()
        {
            Controls.Add(_lbEmpfaenger);
            _lbEmpfaenger.SelectedIndexChanged += (sender, e) => SelectedIndexChanged?.Invoke(this, e);
        }

        /// <summary>Raised when another bidder is chosen.</summary>
        public event EventHandler SelectedIndexChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<EbaySecondChanceRecipient> DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                _lbEmpfaenger.DataSource = value;
            }
        }

        /// <summary>The bidder chosen; null while none is.</summary>
        [Browsable(false)]
        public EbaySecondChanceRecipient SelectedEbaySecondChanceRecipient => _lbEmpfaenger.SelectedItem as EbaySecondChanceRecipient;
    }
}
