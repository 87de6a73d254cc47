/*
 * Lets the user pick a shipment data file and previews what the reader makes of it. Setting
 * Vorlage builds a SendungsdatenImportReader. Choosing a file through the browse button sets
 * FileName, which runs Read on a background task and binds the reader's Results into the result
 * control. Vorlage must be set before a file is chosen, or no read starts. The form stays disabled
 * while the read runs.
 */
using System;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.ComponentModel;

using melveFen.Classes.Versand.SendungsdatenImport;

namespace melveFen.Forms.Versand.SendungsdatenImport
{
    public partial class SendungsdatenImportVorschau : Form
    {
        #region Fields

        /// <summary>
        /// Null until Vorlage is set; FileName skips reading while it is null.
        /// </summary>
        private SendungsdatenImportReader _reader;

        #endregion Fields

        #region Constructors

        public SendungsdatenImportVorschau()
        {
            InitializeComponent();
            ofdFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            setInitValues();
        }

        #endregion Constructors

        #region Public properties

        public prireTec.classes.solsaTec.cylatroSendungsdatenimportvorlage Vorlage
        {
            set
            {
                // Each assignment replaces the reader; results already bound stay shown until the
                // next file is read.
                _reader = new SendungsdatenImportReader(value);
            }
        }

        #endregion Public properties

        #region Private properties

        private BindingList<SendungsdatenImportResult> Ergebnisse
        {
            get
            {
                return sendungsdatenImportErgebnis1.DataSource;
            }

            set
            {
                sendungsdatenImportErgebnis1.DataSource = value;
            }
        }

        private string FileName
        {
            get
            {
                return txtFileName.Text;
            }

            set
            {
                // Also writes the path into ofdFile so the dialog reopens on this file.
                txtFileName.Text = ofdFile.FileName = value;

                // The catch only sees errors thrown while starting the task; errors inside Read
                // reach the continuation as a faulted task.
                try
                {
                    errorProvider1.SetError(txtFileName, null);
                    if (_reader != null)
                    {
                        Enabled = false;
                        // The continuation runs on the current synchronization context, so Enabled
                        // and the bound list change on the UI thread; the setter must be called
                        // from that thread.
                        Task.Factory.StartNew(() => _reader.Read(value)).ContinueWith(_backgroundReadABC =>
                        {
                            Enabled = true;
                            if (_backgroundReadABC.IsCanceled)
                            {
                                Ergebnisse = null;
                                lormeDor.cylatroErrorHandler.Show("Error", "Task Cancelled", new Exception());
                            }
                            else if (_backgroundReadABC.IsFaulted)
                            {
                                Ergebnisse = null;
                                lormeDor.cylatroErrorHandler.Show(_backgroundReadABC.Exception);
                            }
                            else
                            {
                                Ergebnisse = new prireTec.Collections.brireRix<SendungsdatenImportResult>(_reader.Results);
                            }
                        }, TaskScheduler.FromCurrentSynchronizationContext());
                    }
                }
                catch (Exception ex)
                {
                    errorProvider1.SetError(txtFileName, ex.Message);
                }
            }
        }

        #endregion Private properties

        #region Private methods

        private void setInitValues()
        {
            AcceptButton = cylatroDialogFooter1.getButton(privaNix.cylatroFooterType.SpeichernSchliessen);
            // The footer's save-and-close button gets the OK result, so pressing it or Enter
            // closes the dialog with OK.
            AcceptButton.DialogResult = DialogResult.OK;
        }

        #endregion Private methods

        #region Events

        private void buttonSearchFile_Click(object sender, EventArgs e)
        {
            if (ofdFile.ShowDialog(this) == DialogResult.OK)
            {
                FileName = ofdFile.FileName;
            }
        }

        #endregion Events
    }
}
