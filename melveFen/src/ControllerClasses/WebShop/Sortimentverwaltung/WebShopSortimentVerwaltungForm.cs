using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Models.MVCModels.WebShop.Sortimentverwaltung;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;

namespace melveFen.ControllerClasses.WebShop.Sortimentverwaltung
{
    /// <summary>
    /// The web shops on the left; on the right, for the one selected, the shop whose assortment it takes over and
    /// whether (and from which channel) the pictures come with it.
    /// </summary>
    public class WebShopSortimentVerwaltungForm : Form
    {
        private readonly IWebShopSortimentVerwaltungViewModel _viewModel;

        private readonly ListBox lbWebShops = new ListBox { Dock = DockStyle.Left, Width = 200, Name = "lbWebShops" };
        private readonly Label lblShop = new Label { AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Name = "lblShop" };
        private readonly ComboBox cbSortimentVon = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250, Name = "cbSortimentVon" };
        private readonly CheckBox chkBilder = new CheckBox { Text = "Bilder übernehmen von:", AutoSize = true, Name = "chkBilder" };
        private readonly ComboBox cbBilderVon = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250, Name = "cbBilderVon" };
        private readonly Button btnUebernehmen = new Button { Text = "Übernehmen", AutoSize = true, Enabled = false, Name = "btnUebernehmen" };
        private readonly Button btnSchliessen = new Button { Text = "Schließen", AutoSize = true, DialogResult = DialogResult.Cancel, Name = "btnSchliessen" };
        private readonly Label lblStatus = new Label { AutoSize = true, Name = "lblStatus" };
        private readonly FlowLayoutPanel pnlDetails = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8), Enabled = false };

        public WebShopSortimentVerwaltungForm(IWebShopSortimentVerwaltungViewModel viewModel)
        {
            _viewModel = viewModel;
            Text = "Webshop-Sortimentverwaltung";
            Size = new Size(620, 360);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnSchliessen;

            pnlDetails.Controls.AddRange(new Control[]
            {
                lblShop, new Label { Text = "Sortiment übernehmen von:", AutoSize = true }, cbSortimentVon, chkBilder, cbBilderVon, btnUebernehmen, lblStatus
            });
            var knoepfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            knoepfe.Controls.Add(btnSchliessen);
            Controls.Add(pnlDetails);
            Controls.Add(lbWebShops);
            Controls.Add(knoepfe);

            lbWebShops.Items.AddRange(_viewModel.WebShops.Cast<object>().ToArray());
            lbWebShops.SelectedIndexChanged += (sender, e) => _viewModel.SelectedWebShop = (IWebShopColumnDef)lbWebShops.SelectedItem;
            _viewModel.PropertyChanged += (sender, e) => DetailsZeigen();
            cbSortimentVon.SelectedIndexChanged += (sender, e) => _viewModel.CurrentDetail.SelectedWebShopsToAdoptSortimentFrom = (IWebShopColumnDef)cbSortimentVon.SelectedItem;
            cbBilderVon.SelectedIndexChanged += (sender, e) => _viewModel.CurrentDetail.SelectedOutputChannelsToAdoptPicturesFrom = (IAusgabeWeg)cbBilderVon.SelectedItem;
            chkBilder.CheckedChanged += (sender, e) => _viewModel.CurrentDetail.AdoptPictures = chkBilder.Checked;
            btnUebernehmen.Click += (sender, e) => Uebernehmen();
        }

        private void DetailsZeigen()
        {
            IWebShopSortimentVerwaltungDetailsViewModel detail = _viewModel.CurrentDetail;
            pnlDetails.Enabled = detail != null;
            if (detail == null)
            {
                return;
            }

            lblShop.Text = detail.ShopName;
            lblStatus.Text = string.Empty;
            cbSortimentVon.Items.Clear();
            cbSortimentVon.Items.AddRange(detail.PossibleWebShopsToAdoptSortimentFrom.Cast<object>().ToArray());
            cbBilderVon.Items.Clear();
            cbBilderVon.Items.AddRange(detail.PossibleOutputChannelsToAdoptPicturesFrom.Cast<object>().ToArray());
            chkBilder.Checked = detail.AdoptPictures;
            btnUebernehmen.Enabled = detail.CanAdoptSortiment;
            detail.PropertyChanged += (sender, e) => btnUebernehmen.Enabled = detail.CanAdoptSortiment;
        }

        private void Uebernehmen()
        {
            IWebShopSortimentVerwaltungDetailsViewModel detail = _viewModel.CurrentDetail;
            int nArtikel = WebShopSortimentVerwaltungController.AdoptSortiment(detail);
            lblStatus.Text = nArtikel + " Artikel von " + detail.SelectedWebShopsToAdoptSortimentFrom.ShopName + " übernommen"
                + (detail.AdoptPictures ? ", Bilder von " + detail.SelectedOutputChannelsToAdoptPicturesFrom.Name : string.Empty) + ".";
        }
    }
}
