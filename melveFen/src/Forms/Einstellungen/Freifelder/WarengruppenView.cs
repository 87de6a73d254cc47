/*
 * Shows a WarengruppenViewModel's entries as a checked list and keeps each entry's Checked flag in
 * step with its box. Setting ViewModel fills the list from the view model's DataSource and then
 * copies every Checked value into the boxes. Clicking a box writes the new state back through
 * ItemCheck. RefreshCheckedStates copies the values into the boxes again, and a flag stops that
 * copy from being written back.
 */
using System.Windows.Forms;
using prireTec.classes.Models.Warengruppe;

namespace melveFen.Forms.Einstellungen.Freifelder
{
    /// <summary>
    /// Die Warengruppen zum Anhaken: für welche Artikel das gewählte eigene Feld gilt.
    /// </summary>
    public sealed class WarengruppenView : UserControl
    {
        /// <summary>
        /// Each item in this list is a WarengruppeViewModel, and the Format and ItemCheck handlers
        /// cast to that type.
        /// </summary>
        private readonly CheckedListBox _lbWarengruppen;
        private WarengruppenViewModel _viewModel;
        private bool _bAktualisiere;

        public WarengruppenView()
        {
            _lbWarengruppen = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, FormattingEnabled = true, IntegralHeight = false, Name = "lbWarengruppen" };
            // The entry for articles without a Warengruppe has no name of its own, so it is shown
            // with a fixed label.
            _lbWarengruppen.Format += (sender, e) =>
                e.Value = ((WarengruppeViewModel)e.ListItem).Warengruppe is DefaultWarengruppe ? "(ohne Warengruppe)" : ((WarengruppeViewModel)e.ListItem).Warengruppe.Name;
            _lbWarengruppen.ItemCheck += (sender, e) =>
            {
                // This is false except while RefreshCheckedStates runs, so only the user's clicks
                // reach the view model.
                if (!_bAktualisiere)
                {
                    ((WarengruppeViewModel)_lbWarengruppen.Items[e.Index]).Checked = e.NewValue == CheckState.Checked;
                }
            };
            Controls.Add(_lbWarengruppen);
        }

        public WarengruppenViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                // The list takes the entries as they are at this moment, and nothing here listens
                // to later changes of DataSource. A null view model leaves the list empty.
                _lbWarengruppen.Items.Clear();
                if (value != null)
                {
                    foreach (WarengruppeViewModel warengruppe in value.DataSource)
                    {
                        _lbWarengruppen.Items.Add(warengruppe);
                    }
                }

                RefreshCheckedStates();
            }
        }

        /// <summary>Übernimmt die Haken aus dem ViewModel.</summary>
        public void RefreshCheckedStates()
        {
            _bAktualisiere = true;
            for (int i = 0; i < _lbWarengruppen.Items.Count; i++)
            {
                _lbWarengruppen.SetItemChecked(i, ((WarengruppeViewModel)_lbWarengruppen.Items[i]).Checked);
            }

            _bAktualisiere = false;
        }
    }
}
