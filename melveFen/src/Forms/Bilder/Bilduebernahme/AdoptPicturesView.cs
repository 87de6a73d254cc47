/*
 * A dialog whose OK and Cancel footer buttons close it with the matching dialog result. Setting
 * DataSource builds one AdoptPicturesControl per sub view model, stacks them one per table row and
 * makes the dialog taller to fit them. Toggling the group box copies its checked state onto the
 * AdoptPicturesForThisShop flag of every sub view model, so DataSource has to be set before the
 * box is toggled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using privaNix;
using melveFen.Models.Bilder.AdoptPictures;
using static mellaRel.Localization.Localization;

namespace melveFen.Forms.Bilder.Bilduebernahme
{
    public partial class AdoptPicturesView : talteNor.cylatroForm.cylatroForm
    {
        private IAdoptPicturesMainViewModel _dataSource;
        public AdoptPicturesView()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                var ok = dialogFooter.getButton(cylatroFooterType.OK);
                ok.TabIndex = 0;
                ok.DialogResult = DialogResult.OK;
                
                var cancel = dialogFooter.getButton(cylatroFooterType.Cancel);
                cancel.TabIndex = 1;
                cancel.DialogResult = DialogResult.Cancel;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IAdoptPicturesMainViewModel DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                if (value == null) return;
                int row = 0;
                foreach (var viewmodel in value.SubViewModels)
                {
                    AdoptPicturesControl ctl = new AdoptPicturesControl();
                    ctl.DataSource = viewmodel;
                    ctl.Dock = DockStyle.Fill;
                    // The designer already supplies the first row style, so AutoSize styles are
                    // added only from the second control on; three sub view models give one
                    // designer style plus two added ones.
                    if (row > 0)
                    {
                        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    }

                    // Each control adds its own height plus 5 pixels, so two 60-pixel controls
                    // make the form 130 pixels taller.
                    this.Height += ctl.Height + 5;
                    tableLayoutPanel.Controls.Add(ctl, 0, row++);    
                }
                dialogHeader.HeaderDescription = GetString(Bildbearbeitung.Strings.AdoptPictures_ControlHeaderDescription_AdoptImages);
            }
        }

        private void OnOtherShopsCheckedChanged(object sender, EventArgs e)
        {
            foreach (var viewmodel in DataSource.SubViewModels)
            {
                viewmodel.AdoptPicturesForThisShop = checkGroupBoxOtherShops.Checked;
            }
        }
    }
}
