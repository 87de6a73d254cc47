/*
 * A user control that shows one shop's picture adoption: a check box labelled with the shop's
 * name, and a drop-down list of output channels that is enabled only while the box is checked.
 * Setting DataSource fills the list from the view model, shows the model's values and then follows
 * its PropertyChanged. An edit in either control is written back into the view model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Models.Bilder.AdoptPictures;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;

namespace melveFen.Forms.Bilder.Bilduebernahme
{
    /// <summary>
    /// One shop's row of the picture adoption (the first commit's views host it and hold no such control): the shop,
    /// checked when it takes pictures over, and the output channel it takes them from.
    /// </summary>
    public class AdoptPicturesControl : UserControl
    {
        private readonly CheckBox checkBoxShop;
        private readonly ComboBox comboBoxOutputChannel;
        private IAdoptPicturesViewModel _dataSource;

        public AdoptPicturesControl()
        {
            checkBoxShop = new CheckBox { Name = nameof(checkBoxShop), AutoSize = true, Dock = DockStyle.Left };
            comboBoxOutputChannel = new ComboBox { Name = nameof(comboBoxOutputChannel), DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Right, Width = 300 };
            // Writes the user's choice into the view model and lets the channel list be used only
            // while the shop is checked; before any data source is set, only the enabling happens.
            checkBoxShop.CheckedChanged += (sender, e) =>
            {
                if (_dataSource != null)
                    _dataSource.AdoptPicturesForThisShop = checkBoxShop.Checked;
                comboBoxOutputChannel.Enabled = checkBoxShop.Checked;
            };
            comboBoxOutputChannel.SelectedIndexChanged += (sender, e) =>
            {
                // Only an item that is an IAusgabeWeg reaches the view model, so a cleared
                // selection (SelectedItem null) leaves CurrentOutputChannel unchanged.
                if (_dataSource != null && comboBoxOutputChannel.SelectedItem is IAusgabeWeg channel)
                    _dataSource.CurrentOutputChannel = channel;
            };
            Controls.Add(checkBoxShop);
            Controls.Add(comboBoxOutputChannel);
            Height = 27;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IAdoptPicturesViewModel DataSource
        {
            get => _dataSource;
            set
            {
                // Unsubscribing from the old view model stops its changes from reaching this
                // control; a null value stops after this step.
                if (_dataSource != null)
                    _dataSource.PropertyChanged -= OnDataSourceChanged;
                _dataSource = value;
                if (value == null)
                    return;
                checkBoxShop.Text = value.ShopNameToAdoptPicturesFor;
                comboBoxOutputChannel.Items.Clear();
                // The items are the view model's channel objects themselves, so ShowValues can
                // select CurrentOutputChannel directly by the object.
                comboBoxOutputChannel.Items.AddRange(value.AllOutputChannels.Cast<object>().ToArray());
                ShowValues();
                // Subscribing after ShowValues means the first display comes from this setter, not
                // from an event.
                value.PropertyChanged += OnDataSourceChanged;
            }
        }

        private void OnDataSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            ShowValues();
        }

        /// <summary>
        /// Needs a non-null _dataSource; it is called only from the setter after the null check, or
        /// from the handler that is subscribed to that same source.
        /// </summary>
        private void ShowValues()
        {
            // Setting Checked raises CheckedChanged when the value differs, which writes the same
            // value back into the view model.
            checkBoxShop.Checked = _dataSource.AdoptPicturesForThisShop;
            comboBoxOutputChannel.Enabled = _dataSource.AdoptPicturesForThisShop;
            comboBoxOutputChannel.SelectedItem = _dataSource.CurrentOutputChannel;
        }
    }
}
