/*
 * A dialog for adopting pictures for one article in one shop: an AdoptPicturesControl docked at
 * the top, and a footer whose OK and Abbrechen buttons close the form with the matching
 * DialogResult. DataSource passes straight through to the control, which does all the binding.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Models.Bilder.AdoptPictures;
using privaNix;

namespace melveFen.Forms.Bilder.Bilduebernahme
{
    /// <summary>
    /// The picture adoption for one article in one shop (the first commit's controller opens it and holds no such
    /// view): the shop's row and the footer's OK and cancel.
    /// </summary>
    public class AdoptPicturesForSingleArtikelAndShopView : talteNor.cylatroForm.cylatroForm
    {
        private readonly AdoptPicturesControl adoptPicturesControl;

        public AdoptPicturesForSingleArtikelAndShopView()
        {
            adoptPicturesControl = new AdoptPicturesControl { Dock = DockStyle.Top };
            var dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "OK"));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, "Abbrechen"));
            // Giving the footer buttons a DialogResult lets a click close the modal dialog, and
            // ShowDialog then returns OK or Cancel.
            dialogFooter.getButton(cylatroFooterType.OK).DialogResult = DialogResult.OK;
            dialogFooter.getButton(cylatroFooterType.Cancel).DialogResult = DialogResult.Cancel;
            Controls.Add(adoptPicturesControl);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(580, 90);
            Name = nameof(AdoptPicturesForSingleArtikelAndShopView);
            Text = "Bilder übernehmen";
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IAdoptPicturesViewModel DataSource
        {
            // The form keeps no reference of its own, so the getter returns whatever the control
            // holds.
            get => adoptPicturesControl.DataSource;
            set => adoptPicturesControl.DataSource = value;
        }
    }
}
