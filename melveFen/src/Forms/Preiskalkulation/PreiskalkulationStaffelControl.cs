/*
 * Lets the user build the list of starting quantities whose shop tier prices the price calculation
 * also computes. A number box supplies a quantity, and the add button appends it to the bound
 * model's list and to the list box. The check box writes its state straight into
 * PreiskalkSettings.WebShopStaffelPreise. Assigning DataSource rebuilds the list box from the
 * model, and nothing can be added until a model is assigned.
 */
using System;
using System.Windows.Forms;

namespace melveFen.Forms.Preiskalkulation
{
    /// <summary>
    /// <para>Beschreibung:</para>
    ///
    /// Die Staffeln (Mengenbeginn) der Onlineshop-Staffelpreise, die die Preiskalkulation mitberechnet
    /// (<see cref="DataSource"/>), und ob die Preisglättung auch für sie gilt.
    /// </summary>
    public class PreiskalkulationStaffelControl : UserControl
    {
        /// <summary>
        /// Minimum 1 keeps every tier at one piece or more, and Maximum caps a tier at one million.
        /// </summary>
        private readonly NumericUpDown _numMengenbeginn = new NumericUpDown { Left = 120, Top = 12, Width = 100, Minimum = 1, Maximum = 1000000 };
        private readonly ListBox _lbStaffeln = new ListBox { Left = 12, Top = 44, Width = 208, Height = 160 };
        private readonly CheckBox _cbGlaetten = new CheckBox { Left = 12, Top = 212, Width = 400, Text = PreiskalkulationResources.StaffelpreiseTab_PreisglaettungFuerOnlineshopStaffelpreiseNutzen };
        private PreiskalkulationStaffelpreisModel _dataSource;

        public PreiskalkulationStaffelControl()
        {
            var btnHinzufuegen = new Button { Left = 228, Top = 11, Width = 100, Text = PreiskalkulationResources.StaffelpreiseTab_HinzufuegenButton };
            btnHinzufuegen.Click += btnHinzufuegen_Click;
            // The setting is a shared static, so toggling it changes the smoothing of every later
            // tier price calculation, not just this control's model.
            _cbGlaetten.CheckedChanged += (sender, e) => PreiskalkSettings.WebShopStaffelPreise = _cbGlaetten.Checked;
            Controls.Add(new Label { Left = 12, Top = 14, Width = 100, Text = PreiskalkulationResources.StaffelpreiseOnlineShopTab_Mengenbeginn });
            Controls.Add(_numMengenbeginn);
            Controls.Add(btnHinzufuegen);
            Controls.Add(_lbStaffeln);
            Controls.Add(_cbGlaetten);
        }

        public PreiskalkulationStaffelpreisModel DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                // Cleared before refilling so that only the new model's tiers are shown and none
                // from a previously assigned model remain.
                _lbStaffeln.Items.Clear();
                foreach (PreiskalkulationStaffelpreisSelectorModel staffel in value.StaffelpreisValues)
                {
                    _lbStaffeln.Items.Add(staffel.Ab);
                }
            }
        }

        /// <summary>Nimmt den Mengenbeginn als Staffel auf, jeden nur einmal.</summary>
        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            int nAb = (int)_numMengenbeginn.Value;
            // Without a model nothing is added, and a quantity already present is ignored: adding
            // 10 twice leaves one tier 10.
            if (_dataSource == null || _dataSource.StaffelpreisValues.Exists(staffel => staffel.Ab == nAb))
            {
                return;
            }

            // Model and list box are updated together, so both keep the same entries in the same
            // order.
            _dataSource.StaffelpreisValues.Add(new PreiskalkulationStaffelpreisSelectorModel { Ab = nAb });
            _lbStaffeln.Items.Add(nAb);
        }
    }
}
