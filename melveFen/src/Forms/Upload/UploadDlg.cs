/*
 * Lists the files that a shop holds for an order and downloads the checked ones into a local
 * folder. On Load, DateienLaden reads the order to get the shop's key for it, asks WebSyncXml for
 * the file list and fills the list view, pairing each row with its ListItemData in _dateien.
 * Herunterladen first queues the checked rows not yet downloaded, then fetches each file's bytes
 * by its ID and writes them under the file's name into the folder in txtSpeicherpfad. After every
 * state change ZustandZeigen writes the row's state into its Status column, and DateiTyp picks
 * each row's icon from the file extension.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveFen.Classes.dbeS;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Upload
{
    /// <summary>
    /// The files that the customer uploaded in the online shop for an order: the dialog asks the shop (by its sync
    /// interface, <see cref="WebSyncXml"/>) for the order's files and downloads the checked ones into the folder given.
    /// </summary>
    public class UploadDlg : Form
    {
        /// <summary>
        /// Selects the shop whose sync interface both the listing and the downloads use.
        /// </summary>
        private readonly int _kShop;
        /// <summary>
        /// The local order key; DateienLaden reads this order only to get its kInetBestellung.
        /// </summary>
        private readonly int _kBestellung;
        /// <summary>
        /// The handlers look up every row here, so each row added to lvDateien must be added here
        /// too, as DateienLaden does.
        /// </summary>
        private readonly Dictionary<ListViewItem, ListItemData> _dateien = new Dictionary<ListViewItem, ListItemData>();

        private readonly ListView lvDateien = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, Name = "lvDateien" };
        private readonly ImageList ilFileType = new ImageList();
        private readonly TextBox txtSpeicherpfad = new TextBox { Dock = DockStyle.Fill, Name = "txtSpeicherpfad" };
        private readonly Button btnDurchsuchen = new Button { Text = "...", AutoSize = true, Name = "btnDurchsuchen" };
        private readonly Button btnHerunterladen = new Button { Text = "Herunterladen", AutoSize = true, Name = "btnHerunterladen" };
        private readonly Button btnSchliessen = new Button { Text = "Schließen", AutoSize = true, DialogResult = DialogResult.Cancel, Name = "btnSchliessen" };
        private readonly Label lblStatus = new Label { Dock = DockStyle.Fill, AutoSize = true, Name = "lblStatus" };

        public UploadDlg(int kShop, int kBestellung)
        {
            _kShop = kShop;
            _kBestellung = kBestellung;

            Text = "Uploads";
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnSchliessen;

            // The image order sets the indexes 0 to 6 that DateiTyp returns, so both must change
            // together.
            ilFileType.Images.AddRange(new Image[]
            {
                Properties.Resources.UploadDlg_ilFileType_0, Properties.Resources.UploadDlg_ilFileType_1, Properties.Resources.UploadDlg_ilFileType_2,
                Properties.Resources.UploadDlg_ilFileType_3, Properties.Resources.UploadDlg_ilFileType_4, Properties.Resources.UploadDlg_ilFileType_5,
                Properties.Resources.UploadDlg_ilFileType_6
            });
            lvDateien.SmallImageList = ilFileType;
            lvDateien.Columns.Add("Datei", 300);
            lvDateien.Columns.Add("Größe", 100, HorizontalAlignment.Right);
            // Column 0 is the item text, so this Status column is SubItems[2], which ZustandZeigen
            // writes.
            lvDateien.Columns.Add("Status", 120);

            txtSpeicherpfad.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            btnDurchsuchen.Click += (sender, e) => OrdnerWaehlen();
            btnHerunterladen.Click += (sender, e) => Herunterladen();

            // Row 0 holds the label, the path box and the browse button; row 1 holds the status
            // label, spanning all three columns.
            var pfad = new TableLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, ColumnCount = 3 };
            pfad.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pfad.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            pfad.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pfad.Controls.Add(new Label { Text = "Speichern in:", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            pfad.Controls.Add(txtSpeicherpfad, 1, 0);
            pfad.Controls.Add(btnDurchsuchen, 2, 0);
            pfad.Controls.Add(lblStatus, 0, 1);
            pfad.SetColumnSpan(lblStatus, 3);

            var knoepfe = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            knoepfe.Controls.Add(btnSchliessen);
            knoepfe.Controls.Add(btnHerunterladen);

            Controls.Add(lvDateien);
            Controls.Add(pfad);
            Controls.Add(knoepfe);

            // The file list is fetched once, when the form loads; errors from the shop appear in
            // lblStatus, not as an exception in the constructor.
            Load += (sender, e) => DateienLaden();
        }

        /// <summary>Lists the order's files as the shop knows them (the shop keys them by its own order, kInetBestellung).</summary>
        private void DateienLaden()
        {
            // Both collections are cleared together so rows and their data stay paired.
            lvDateien.Items.Clear();
            _dateien.Clear();
            var oBestellung = new cylatroBestellung();
            oBestellung.fillFromDB(_kBestellung);
            try
            {
                foreach (SystemFile oDatei in new WebSyncXml(_kShop).getUploadFiles(oBestellung.kInetBestellung))
                {
                    // The third argument is the count before adding, so the rows get 0, 1, 2 in
                    // list order.
                    var oDaten = new ListItemData(oDatei.cFilename, oDatei.kFileID, _dateien.Count);
                    // The size uses the current culture's digit grouping. A null extension falls
                    // back to the one in the file name, so 'plan.PDF' still gets the PDF icon.
                    var oItem = new ListViewItem(new[] { oDatei.cFilename, oDatei.nBytes.ToString("N0") + " B", "" }, DateiTyp(oDatei.cExtension ?? Path.GetExtension(oDatei.cFilename)));
                    _dateien.Add(oItem, oDaten);
                    lvDateien.Items.Add(oItem);
                    ZustandZeigen(oItem);
                }

                lblStatus.Text = _dateien.Count + " Datei(en)";
            }
            catch (Exception ex) when (ex is WebSyncXmlException || ex is WebSyncRemoteErrorException)
            {
                // The inner exception's message is appended when present; exceptions of other
                // types pass to the caller. Rows added before a failure stay listed.
                lblStatus.Text = ex.InnerException == null ? ex.Message : ex.Message + ": " + ex.InnerException.Message;
            }
        }

        private void OrdnerWaehlen()
        {
            using (var oDialog = new FolderBrowserDialog { SelectedPath = txtSpeicherpfad.Text })
            {
                // On cancel the path box keeps its text.
                if (oDialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtSpeicherpfad.Text = oDialog.SelectedPath;
                }
            }
        }

        /// <summary>Downloads the checked files that are not downloaded yet into the folder given.</summary>
        private void Herunterladen()
        {
            // Every chosen row is marked Queue before the first download starts. Downloaded rows
            // are skipped, so a second click fetches only the rest, including rows that failed
            // before.
            var lWarteschlange = new List<ListViewItem>();
            foreach (ListViewItem oItem in lvDateien.CheckedItems)
            {
                if (_dateien[oItem].eState != ListItemDataState.Downloaded)
                {
                    _dateien[oItem].eState = ListItemDataState.Queue;
                    ZustandZeigen(oItem);
                    lWarteschlange.Add(oItem);
                }
            }

            // A single sync object serves all downloads of this click.
            var oSync = new WebSyncXml(_kShop);
            int nGeladen = 0;
            foreach (ListViewItem oItem in lWarteschlange)
            {
                ListItemData oDaten = _dateien[oItem];
                oDaten.eState = ListItemDataState.Downloading;
                ZustandZeigen(oItem);
                try
                {
                    SystemFile oDatei = oSync.getUploadFileData(oDaten.nID);
                    // Creates a missing folder and does nothing when the folder exists; its IO
                    // errors are caught below like those of the write.
                    Directory.CreateDirectory(txtSpeicherpfad.Text);
                    // Path.GetFileName drops any folder part of the shop's name, so the file lands
                    // in the chosen folder. An existing file of that name is overwritten, and null
                    // data writes an empty file.
                    File.WriteAllBytes(Path.Combine(txtSpeicherpfad.Text, Path.GetFileName(oDaten.cFileName)), oDatei.bData ?? new byte[0]);
                    oDaten.eState = ListItemDataState.Downloaded;
                    nGeladen++;
                }
                catch (Exception ex) when (ex is WebSyncXmlException || ex is WebSyncRemoteErrorException || ex is IOException || ex is UnauthorizedAccessException)
                {
                    // A failed file is marked Cancelled, its message goes to lblStatus, and the
                    // loop goes on with the next file.
                    oDaten.eState = ListItemDataState.Cancelled;
                    lblStatus.Text = oDaten.cFileName + ": " + ex.Message;
                }

                ZustandZeigen(oItem);
            }

            // If any file was saved, this summary replaces the last error message in lblStatus;
            // the failed rows still show Abgebrochen.
            if (nGeladen > 0)
            {
                lblStatus.Text = nGeladen + " Datei(en) gespeichert in " + txtSpeicherpfad.Text;
            }
        }

        private void ZustandZeigen(ListViewItem oItem)
        {
            switch (_dateien[oItem].eState)
            {
                case ListItemDataState.Queue: oItem.SubItems[2].Text = "Warteschlange"; break;
                case ListItemDataState.Downloading: oItem.SubItems[2].Text = "Lädt herunter"; break;
                case ListItemDataState.Downloaded: oItem.SubItems[2].Text = "Heruntergeladen"; break;
                case ListItemDataState.Cancelled: oItem.SubItems[2].Text = "Abgebrochen"; break;
                // Any other state, such as a row not yet queued, shows as ready.
                default: oItem.SubItems[2].Text = "Bereit"; break;
            }
        }

        /// <summary>The picture of the file's kind in ilFileType: 0 other, 1 picture, 2 PDF, 3 text, 4 archive, 5 table, 6 sound or film.</summary>
        private static int DateiTyp(string cEndung)
        {
            // Null becomes empty and leading dots and case are removed, e.g. '.JPG' becomes 'jpg'
            // and returns 1; an unknown or empty extension returns 0.
            switch ((cEndung ?? "").TrimStart('.').ToLowerInvariant())
            {
                case "jpg": case "jpeg": case "png": case "gif": case "bmp": case "tif": case "tiff": case "svg": return 1;
                case "pdf": return 2;
                case "txt": case "doc": case "docx": case "odt": case "rtf": return 3;
                case "zip": case "rar": case "7z": case "gz": return 4;
                case "xls": case "xlsx": case "ods": case "csv": return 5;
                case "mp3": case "wav": case "mp4": case "avi": case "mov": return 6;
                default: return 0;
            }
        }
    }
}
