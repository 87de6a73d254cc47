/*
 * Loads the global settings record, or fills defaults when none is stored, and shows it in a modal
 * settings dialog together with an options proxy. The constructor wires the dialog's OK, checkbox
 * and path-picker events, and Run creates a controller and shows the dialog. On OK, the proxy's
 * changed values and the record are saved, and a table-changed notification is sent. If the
 * calculation progress bar is visible, jallaZa.StarteGewichtsUndGLDBerechnung runs on a background
 * task before the dialog closes. Checkbox changes decide whether that progress bar is visible.
 */
using melveFen.Forms.Einstellungen.Globale;
using melveFen.Models.Globale;
using prireTec;
using prireTec.Attributes;
using prireTec.classes.solsaTec;
using prireTec.Notification;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace melveFen.Classes.Einstellungen.Globale
{
    public class GlobaleEinstellungenController
    {

        private readonly GlobaleEinstellungen _view;
        private readonly cylatroEinstellungen _einstellungen;
        private readonly cylatroOptionsProxy _einstellungenModelProxy;

        public GlobaleEinstellungenController()
        {
            _einstellungenModelProxy = new cylatroOptionsProxy();
            _einstellungen = new cylatroEinstellungen();
            // A key of 0 on the shared static settings instance means no stored record exists, so
            // the new object gets defaults. DoOkClicked later uses this object's own key to choose
            // between insert and update.
            if(cylatroEinstellungen.oEinstellungen.kEinstellungen == 0)
            {
                fillWithStandardValues(_einstellungen);
            }
            else
            {
                _einstellungen.fillFromDB(cylatroEinstellungen.oEinstellungen.kEinstellungen);
            }
            // The view is created only after the record has been filled, because it is bound to
            // that record and to the proxy.
            _view = new GlobaleEinstellungen(_einstellungenModelProxy, _einstellungen);

            _view.BtnOKClicked += new EventHandler(OnBtnOkClicked);
            _view.CheckedChanged += new EventHandler(OnChecked);

            // The chosen log file path is written straight into the record, so OK saves it; a
            // cancelled dialog leaves the old value.
            _view.ActionLogFileLookUpPath.Run += delegate (object sender, EventArgs e)
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        _einstellungen.cLogPfad = sfd.FileName;
                    }
                }
            };

            // This folder path goes to the proxy rather than the record, so it is persisted
            // through SaveChangedValuesToDb.
            _view.ActionLogWebshopZipFilesLookUpPath.Run += delegate (object sender, EventArgs e)
            {
                using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
                {
                    if (folderDialog.ShowDialog() == DialogResult.OK)
                    {
                        _einstellungenModelProxy.cShowShopZipFilesPath = folderDialog.SelectedPath;
                    }
                }
            };
        }

        /// <summary>
        /// Each call builds a fresh controller, so the settings are reloaded every time the dialog
        /// opens.
        /// </summary>
        [TesterVisible]
        public static void Run()
        {
            GlobaleEinstellungenController _ec = new GlobaleEinstellungenController();
            _ec.ShowView();
        }

        /// <summary>
        /// Text flags get the localized short "no" string, printer, fax and path fields become
        /// null, and the numeric fields become 0.
        /// </summary>
        public void fillWithStandardValues(cylatroEinstellungen einstellungen)
        {
            einstellungen.cLagerbestand = plugin.resources.commonStrings.Common_No_short;
            einstellungen.cLootSize = plugin.resources.commonStrings.Common_No_short;
            einstellungen.cLagerKleinerNull = plugin.resources.commonStrings.Common_No_short;
            einstellungen.cRechnung2x = plugin.resources.commonStrings.Common_No_short;
            einstellungen.cLieferschein2x = plugin.resources.commonStrings.Common_No_short;

            einstellungen.cKopfPic = null;
            einstellungen.cDrucker = null;
            einstellungen.cFax = null;
            einstellungen.cFaxParam = null;
            einstellungen.cRechnungsDrucker = null;
            einstellungen.cUSt = null;
            einstellungen.cEtikettDrucker = null;
            einstellungen.cLogPfad = null;

            einstellungen.fMwSt = 0.0;

            einstellungen.nZahlungsziel = 0;
            einstellungen.nArtDelete = 0;
            einstellungen.nRunden = plugin.resources.commonStrings.Common_No_short;
            einstellungen.nLog = 0;
            einstellungen.nLagerAnzahl = 0;
            einstellungen.nAuftragAendern = 0;
            einstellungen.nSNAbfragen = 0;

            einstellungen.cBeschreibung = plugin.resources.commonStrings.Common_No_short;
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, and the view is disposed afterwards, so a
        /// controller instance can be shown only once.
        /// </summary>
        private void ShowView()
        {
            _view.ShowDialog();
            _view.Dispose();
        }

        private void OnBtnOkClicked(object o, EventArgs e)
        {
            DoOkClicked();
        }

        private void OnChecked(object o, EventArgs e)
        {
            doChecked(o);
        }

        /// <summary>
        /// The proxy's changes are saved before the record, and the notification is sent only after
        /// both writes.
        /// </summary>
        private void DoOkClicked()
        {
            bool closeAfter = true;

            _einstellungenModelProxy.SaveChangedValuesToDb();
            if (_einstellungen.kEinstellungen == 0)
                _einstellungen.insertInDB();
            else
                _einstellungen.updateInDB();
            prireTecNotificationManager.Instance.NotifyTableChanged(plugin.resources.TableNames.tEinstellungen);

            // The progress bar is found by name through a recursive search; if no control matches,
            // indexing [0] throws.
            talteNor.cylatroProgressBarMarquee pvRunning = _view.Controls.Find(plugin.resources.commonStrings.GlbEinstellungen_pb_Berechnung, true)[0] as talteNor.cylatroProgressBarMarquee;
            // A visible progress bar, set by doChecked, means a calculation must run before the
            // dialog closes.
            if (pvRunning.Visible)
            {
                closeAfter = false;
                // The view is disabled so its settings cannot be edited while the calculation
                // runs.
                _view.Enabled = false;
                pvRunning.Start();
                Task _t = new Task(prireTec.classes.solsaTec.jallaZa.StarteGewichtsUndGLDBerechnung);
                // The continuation runs on a pool thread whether the task succeeds or fails, so
                // Close is marshalled to the UI thread through Invoke.
                _t.ContinueWith(task =>
                {
                    _view.Invoke((MethodInvoker)delegate
                    {
                        _view.Close();
                    });
                });
                _t.Start();
            }

            if (closeAfter)
                _view.Close();

        }

        /// <summary>
        /// The sender is paired with its partner checkbox, and the progress bar's visibility
        /// follows isChecked for that pair.
        /// </summary>
        private void doChecked(object c)
        {
            CheckBox chk = c as CheckBox;

            CheckBox _otherCheckBox = checkOtherCheckBox(chk);

            var chk2 = _view.Controls.Find(plugin.resources.commonStrings.GlbEinstellungen_pb_Berechnung, true)[0] as talteNor.cylatroProgressBarMarquee;
            chk2.Visible = isChecked(chk, _otherCheckBox) ? true : false;
        }

        /// <summary>
        /// NettoGewicht pairs with Bruttogewicht; every other sender pairs with GesamtGLD.
        /// </summary>
        private CheckBox checkOtherCheckBox(CheckBox  c)
        {
            if(c.Name.Equals(plugin.resources.commonStrings.GlbEinstellungen_chk_NettoGewicht))
                return _view.Controls.Find(plugin.resources.commonStrings.GlbEinstellungen_chk_Bruttogewicht, true)[0] as CheckBox;
            else
                return _view.Controls.Find(plugin.resources.commonStrings.GlbEinstellungen_chk_GesamtGLD, true)[0] as CheckBox;
        }

        /// <summary>
        /// Returns true if c is checked. Otherwise it returns true only when o is checked and the
        /// matching automatic option is off. Example: NettoGewicht unchecked, Bruttogewicht checked
        /// and StuecklistenGewichtsAutomatik true gives false, so the bar is hidden.
        /// </summary>
        private bool isChecked(CheckBox c, CheckBox  o)
        {
            bool _isChecked = false;
            if(c.Checked)
            {
                _isChecked = true;
            }
            else
            {
                if(o.Checked)
                {
                    if(o.Name.Equals(plugin.resources.commonStrings.GlbEinstellungen_chk_GesamtGLD))
                    {
                        if (cylatroOptions.StuecklistenGLDAutomatik == false)
                            _isChecked = true;
                    }
                    else
                    {
                        if (cylatroOptions.StuecklistenGewichtsAutomatik == false)
                            _isChecked = true;
                    }
                }
            }
            return _isChecked;
        }

    }
}
