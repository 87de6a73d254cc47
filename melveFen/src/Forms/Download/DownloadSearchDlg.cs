using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using Newtonsoft.Json;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Download
{
    /// <summary>
    /// The search of the downloads (036's <c>CYLATRO_DownloadSearchDlg</c>: with <c>select</c> the downloads are chosen, else only
    /// looked up). In no file; written from its caller, which reads the choice after the dialog closes, and from the records the
    /// connector's product saver writes a download to: the file <c>tDownload</c> and its names per language <c>tDownloadSprache</c>.
    /// </summary>
    public class DownloadSearchDlg : Form
    {
        private readonly List<cylatroDownload> _downloads = cylatroDownloadList.FindAll().ToList();
        private readonly cylatroDownloadspracheList _sprachen = cylatroDownloadspracheList.FindAll();
        private string _auswahl = string.Empty;

        private readonly TextBox txtSuche = new TextBox { Dock = DockStyle.Top, Name = nameof(txtSuche) };
        private readonly ListView lvDownloads = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, Name = nameof(lvDownloads) };
        private readonly Button btnOk = new Button { Dock = DockStyle.Bottom, Text = "OK", Name = nameof(btnOk) };

        public DownloadSearchDlg(bool select)
        {
            Text = Artikeldetails.TabDateien_Gruppe_DownloadDateien_Header;
            StartPosition = FormStartPosition.CenterParent;
            Width = 600;
            Height = 400;
            lvDownloads.Columns.Add(Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Name, 250);
            lvDownloads.Columns.Add(Artikeldetails.TabDateien_Dialog_DownloadDateiHinzufuegen_Label_Datei, 300);
            lvDownloads.MultiSelect = select;
            Controls.Add(lvDownloads);
            Controls.Add(txtSuche);
            // Only a choosing search hands downloads back; a looking one has nothing to take over.
            if (select)
            {
                Controls.Add(btnOk);
                AcceptButton = btnOk;
                btnOk.Click += (sender, e) => Uebernehmen();
                lvDownloads.DoubleClick += (sender, e) => Uebernehmen();
            }
            txtSuche.TextChanged += (sender, e) => Suchen();
            Suchen();
        }

        /// <summary>
        /// The downloads whose file or name in any language contains the search text (ignoring case); all without one.
        /// </summary>
        private void Suchen()
        {
            string suche = txtSuche.Text.Trim();
            lvDownloads.BeginUpdate();
            lvDownloads.Items.Clear();
            foreach (var download in _downloads)
            {
                var namen = _sprachen.Where(text => text.kDownload == download.kDownload).Select(text => text.cName).Where(name => !string.IsNullOrEmpty(name)).ToList();
                if (suche.Length > 0
                    && (download.cPfad ?? string.Empty).IndexOf(suche, StringComparison.OrdinalIgnoreCase) < 0
                    && !namen.Any(name => name.IndexOf(suche, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    continue;
                }

                lvDownloads.Items.Add(new ListViewItem(new[] { string.Join(" / ", namen), download.cPfad }) { Tag = download.kDownload });
            }
            lvDownloads.EndUpdate();
        }

        /// <summary>Takes the chosen downloads over and closes; with none chosen it stays open.</summary>
        private void Uebernehmen()
        {
            var keys = lvDownloads.SelectedItems.Cast<ListViewItem>().Select(item => (int)item.Tag).ToList();
            if (keys.Count == 0)
            {
                return;
            }

            // Stand-in: the form of the string is chosen, a JSON array of the chosen downloads' keys (tDownload.kDownload): the
            // caller names it json and hands it to the native host, but no file names its fields.
            _auswahl = JsonConvert.SerializeObject(keys);
            DialogResult = DialogResult.OK;
        }

        /// <summary>The downloads chosen in the dialog; empty where it was closed without a choice or only looked up.</summary>
        public string GetSelectString()
        {
            return _auswahl;
        }
    }
}
