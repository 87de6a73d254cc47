/*
 * Modal progress dialog that selects every row of a cylatroListView on a BackgroundWorker. The
 * constructor makes the list view show all rows and sizes the progress bar, and showing the form
 * starts the worker. The worker loop calls getLVI for each index and reports that index. The
 * progress handler, raised on the UI thread, selects the row and updates the bar and the label. On
 * completion the visible row count is set to 60, any error is shown, and the form closes. Cancel
 * or Escape requests cancellation and closes the form at once.
 */
using System;
using System.Windows.Forms;

namespace talteNor
{
    public partial class cylatroListViewSelectAll : privaNix.cylatroDialog
    {
        cylatroListView oListView;
        System.ComponentModel.BackgroundWorker oBgWorker;

        public cylatroListViewSelectAll(cylatroListView incListView)
        {
            InitializeComponent();

            oListView = incListView;

            // Anzeigemodus auf Normal setzen
            oListView.VisibleRows = incListView.Items.Count;

            // Verschiedene Dinge vorbereiten bzw. initialisieren
            lblUeberschrift.Text = " Hole Datensatz (00000/00000) aus der Datenbank.";

            // Backgroundworker einrichten
            oBgWorker = new System.ComponentModel.BackgroundWorker();
            oBgWorker.WorkerSupportsCancellation    = true;
            oBgWorker.WorkerReportsProgress         = true;

            // Eventhandler für den BgWorker anlegen
            oBgWorker.DoWork                += new System.ComponentModel.DoWorkEventHandler(oBgWorker_DoWork);
            oBgWorker.ProgressChanged       += new System.ComponentModel.ProgressChangedEventHandler(oBgWorker_ProgressChanged);
            oBgWorker.RunWorkerCompleted    += new System.ComponentModel.RunWorkerCompletedEventHandler(oBgWorker_RunWorkerCompleted);

            // The bar runs from 0 to Count, but reported indices stop at Count-1: with 3 items the
            // bar ends at 2 of 3 and the label ends at (2/3).
            pbAusgewaehlt.Maximum = incListView.Items.Count;

        }

        void oBgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This is set before the error check, so it happens whether the work finished, failed
            // or was cancelled.
            oListView.VisibleRows = 60;
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            this.Close();
        }

        void oBgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries a zero-based row index, not a percentage, so it indexes
            // Items directly.
            oListView.Items[e.ProgressPercentage].Selected = true;
            pbAusgewaehlt.Value = e.ProgressPercentage;
            lblUeberschrift.Text = " Hole Datensatz (" + e.ProgressPercentage + "/" + oListView.Items.Count + ") aus der Datenbank.";
        }
        void oBgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            selectiereAlleDatensätze(oListView, e);
        }
    
        void selectiereAlleDatensätze(cylatroListView oListView, System.ComponentModel.DoWorkEventArgs e)
        {
            for (int nI = 0; nI < oListView.Items.Count; nI++)
            {
                // Checked before each row, so cancellation only takes effect between rows and
                // never during a getLVI call.
                if (oBgWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                
                oListView.getLVI(nI);
                oBgWorker.ReportProgress(nI);
            }
        }

        void cylatroListViewSelectAll_Shown(object sender, System.EventArgs e)
        {
            oBgWorker.RunWorkerAsync();
        }

        void btnAbbrechen_Click(object sender, System.EventArgs e)
        {
            oBgWorker.CancelAsync();
            this.Close();
        }

        void cylatroListViewSelectAll_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                oBgWorker.CancelAsync();
                this.Close();
            }
        }
    }
}
