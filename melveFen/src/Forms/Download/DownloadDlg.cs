using System;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Forms.HTMLEdit;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Download
{
    /// <summary>
    /// A download of an article (036's <c>CYLATRO_Downloads</c>: the article's key and the download's, 0 for a new one). In no
    /// file; written from the texts the first commit holds for the dialog that adds an article's download file
    /// (<see cref="Artikeldetails"/>' <c>TabDateien_Dialog_DownloadDateiHinzufuegen_*</c>) and from the records the connector's
    /// product saver writes a download to: the file and its limits <c>tDownload</c>, its name and description per language
    /// <c>tDownloadSprache</c>, its shop <c>tDownloadShop</c> and the article's link <c>tArtikelDownload</c>.
    /// </summary>
    public class DownloadDlg : Form
    {
        private readonly int _kArtikel;
        private readonly cylatroDownload _download;
        private readonly cylatroDownloadspracheList _sprachen = cylatroDownloadspracheList.FindAll();

        private readonly TextBox txtDatei = new TextBox { Dock = DockStyle.Fill, Name = nameof(txtDatei) };
        private readonly ComboBox cbSprache = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(cylatroSpracheused.cNameDeu), Name = nameof(cbSprache) };
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Fill, Name = nameof(txtName) };
        private readonly TextBox txtBeschreibung = new TextBox { Dock = DockStyle.Fill, Multiline = true, Height = 80, Name = nameof(txtBeschreibung) };
        private readonly ComboBox cbOnlineshop = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = nameof(drameTor.cName), Name = nameof(cbOnlineshop) };
        private readonly CheckBox chkAnzahl = new CheckBox { AutoSize = true, Text = Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_CheckboxAnzahl, Name = nameof(chkAnzahl) };
        private readonly NumericUpDown numAnzahl = new NumericUpDown { Minimum = 1, Maximum = 100000, Value = 1, Name = nameof(numAnzahl) };
        private readonly CheckBox chkVerfuegbarkeit = new CheckBox { AutoSize = true, Text = Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_CheckboxVerfuegbarkeit, Name = nameof(chkVerfuegbarkeit) };
        private readonly NumericUpDown numTage = new NumericUpDown { Minimum = 1, Maximum = 100000, Value = 1, Name = nameof(numTage) };
        private readonly Button btnOk = new Button { Text = "OK", Name = nameof(btnOk) };
        private readonly Button btnHtmlEditor = new Button { AutoSize = true, Text = Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Button_HtmlEditor, Name = nameof(btnHtmlEditor) };

        public DownloadDlg(int kArtikel, int kDownload)
        {
            _kArtikel = kArtikel;
            _download = kDownload > 0 ? cylatroDownloadList.FindAll().Find(download => download.kDownload == kDownload) ?? new cylatroDownload() : new cylatroDownload();

            Text = Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Header_Titel;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            var felder = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            void Zeile(string text, Control feld)
            {
                felder.Controls.Add(new Label { Text = text, AutoSize = true });
                felder.Controls.Add(feld);
            }
            Zeile(Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Datei, txtDatei);
            Zeile(Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Sprache, cbSprache);
            Zeile(Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Name, txtName);
            Zeile(Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Header_Beschreibung, txtBeschreibung);
            felder.Controls.Add(new Label());
            felder.Controls.Add(btnHtmlEditor);
            Zeile(Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Onlineshop, cbOnlineshop);
            Zeile(Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_Label_DownloadsBeschraenken, chkAnzahl);
            felder.Controls.Add(new Label());
            felder.Controls.Add(numAnzahl);
            Zeile(Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Gruppe_Einstellungen_Label_TageBeschraenken, chkVerfuegbarkeit);
            felder.Controls.Add(new Label());
            felder.Controls.Add(numTage);
            felder.Controls.Add(new Label());
            felder.Controls.Add(btnOk);
            Controls.Add(felder);
            AcceptButton = btnOk;
            btnOk.Click += (sender, e) => Uebernehmen();
            // The description is edited in the program's HTML editor, as the other dialogs' descriptions are.
            btnHtmlEditor.Click += (sender, e) => txtBeschreibung.Text = HtmlEditorSelector.ShowHtmlEditor(txtBeschreibung.Text);
            // Stand-in: the texts' preview picture (Label_Vorschaubild) is not offered: no file names a download's picture column.

            // The shops the download may go to; with none the list says so (its fallback text) and OK refuses.
            var shops = drameTorList.FindAll().ToList();
            cbOnlineshop.DataSource = shops;
            if (shops.Count == 0)
            {
                cbOnlineshop.Text = Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Combobox_Onlineshops_Fallback;
            }
            cbSprache.DataSource = cylatroSpracheusedList.FindAll().ToList();
            cbSprache.SelectedIndexChanged += (sender, e) => TexteZeigen();

            txtDatei.Text = _download.cPfad;
            chkAnzahl.Checked = _download.nAnzahl > 0;
            numAnzahl.Value = Math.Max(numAnzahl.Minimum, Math.Min(numAnzahl.Maximum, _download.nAnzahl));
            chkVerfuegbarkeit.Checked = _download.nTage > 0;
            numTage.Value = Math.Max(numTage.Minimum, Math.Min(numTage.Maximum, _download.nTage));
            TexteZeigen();
        }

        /// <summary>The chosen language's name and description of the download.</summary>
        private void TexteZeigen()
        {
            var text = Sprachtext();
            txtName.Text = text?.cName ?? string.Empty;
            txtBeschreibung.Text = text?.cBeschreibung ?? string.Empty;
        }

        private cylatroDownloadsprache Sprachtext() =>
            cbSprache.SelectedItem is cylatroSpracheused sprache && _download.kDownload > 0
                ? _sprachen.FirstOrDefault(text => text.kDownload == _download.kDownload && text.kSprache == sprache.kSprache)
                : null;

        /// <summary>
        /// Saves the download with its limits (0 where a limit is not checked), the chosen language's texts, the shop of a new
        /// download and the article's link; without a file or a shop it says so and stays open.
        /// </summary>
        private void Uebernehmen()
        {
            if (string.IsNullOrWhiteSpace(txtDatei.Text))
            {
                MessageBox.Show(this, Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Validation_KeineDatei);
                return;
            }
            if (!(cbOnlineshop.SelectedItem is drameTor shop))
            {
                MessageBox.Show(this, Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Validation_KeinOnlineshop);
                return;
            }

            bool neu = _download.kDownload <= 0;
            _download.cPfad = txtDatei.Text.Trim();
            _download.nAnzahl = chkAnzahl.Checked ? (int)numAnzahl.Value : 0;
            _download.nTage = chkVerfuegbarkeit.Checked ? (int)numTage.Value : 0;
            if (neu)
            {
                _download.dErstellt = DateTime.Now;
            }
            _download.Save();

            if (cbSprache.SelectedItem is cylatroSpracheused sprache)
            {
                var text = (neu ? null : Sprachtext()) ?? new cylatroDownloadsprache { kDownload = _download.kDownload, kSprache = sprache.kSprache };
                text.cName = txtName.Text;
                text.cBeschreibung = txtBeschreibung.Text;
                text.Save();
            }

            // A new download goes to the chosen shop; an existing one keeps its shops, as the product saver keeps them.
            if (neu)
            {
                new cylatroDownloadshop { kDownload = _download.kDownload, kShop = shop.kShop }.Save();
            }

            if (neu || !jallaZadownloadList.FindAll().Any(item => item.kArtikel == _kArtikel && item.kDownload == _download.kDownload))
            {
                new jallaZadownload { kArtikel = _kArtikel, kDownload = _download.kDownload }.Save();
            }

            DialogResult = DialogResult.OK;
        }
    }
}
