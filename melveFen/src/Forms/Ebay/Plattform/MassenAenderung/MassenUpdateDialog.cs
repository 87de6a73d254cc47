/*
 * Shows a modal dialog where the user edits a table of bulk changes for the given listings, which
 * are either running offers or listing templates, and applies them in one run. The constructor
 * hooks the footer buttons and the table's edit and refresh events to one shared list-view helper.
 * That helper holds the rows and builds the update statements. setButtonEnabled keeps Execute
 * enabled only while the helper has statements to run. executeUpdate runs the helper's update on a
 * task while a marquee progress dialog polls it, then saves the chosen variation option, reports
 * the count and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Classes;
using melveFen.Classes.Ebay.Helper;
using prireTec.classes.solsaTec;
using lormeDor;
using mellaRel.StructsAndEnums;
using WindowsTaskDialog;

namespace melveFen.Forms.Ebay.Plattform.MassenAenderung
{
    /// <summary>
    /// Massenupdate Dialog
    /// </summary>
    public class MassenUpdateDialog : cylatroForm
    {
        /// <summary>
        /// Kept after construction only so the success message in executeUpdate can pick its
        /// wording from bAngeboteLaufende.
        /// </summary>
        private EbayHelper.Mode m_oMode;
        /// <summary>
        /// Fixed at construction from lPksEbayItem.Count, so adding or deleting table rows later
        /// does not change the number reported.
        /// </summary>
        private int m_Count;

        /// <summary>
        /// Owns the table content; the Add, Delete and Execute handlers and the enabled check all
        /// delegate to this one instance.
        /// </summary>
        private EbayHelper.ListViewHelperMassenUpdate m_oListViewHelperMassenUpdate;
        private Button m_ButtonExecute;

        private IContainer components = null;
        private cylatroDialogFooter cylatroDialogFooter1;
        private cylatroDialogHeader cylatroDialogHeader1;
        private cylatroListViewEx cylatroListViewEx1;
        private RadioButton radioButtonTypeAlt;
        private RadioButton radioButtonPlusMinusNeuSetzen;

        /// <summary>
        /// Initialisiert eine MassenUpdateDialog Instanz
        /// </summary>
        /// <param name="oMode">Mode</param>
        /// <param name="lPksEbayItem">Ausgewählte ArtikelsPks</param>
        /// <param name="lFilterFelder">FilterFenster</param>
        public MassenUpdateDialog(EbayHelper.Mode oMode, int siteId, int nPkSelectedEbayUser, string listingType, bool bOfferAngebotspreisMenge, List<Int32> lPksEbayItem, List<String> lFilterFelder)
        {
            // Must run first, because the footer, header, list view and radio buttons used below
            // are created there.
            InitializeComponent();

            DoubleBuffered = true;

            // The mode is checked before its flag is used for the title, header text and success
            // message.
            oMode.checkLaufendeAngeboteOrAngebotsVorlagen();
            this.m_oMode = oMode;
            this.m_Count = lPksEbayItem.Count;

            Text = String.Format("Massenupdate - {0}", oMode.bAngeboteLaufende ? "Laufende Angebote" : "Angebotsvorlagen");
            cylatroDialogHeader1.Text = this.Text;
            cylatroDialogHeader1.Description = String.Format("Aktualisieren Sie die {0} in der unteren Tabelle", oMode.bAngeboteLaufende ? "Laufender Angebote" : "Angebotsvorlagen");

            // The footer's four buttons come from resources in InitializeComponent; the three user
            // slots become Add, Delete and Execute here, and the cancel slot closes the dialog.
            Button oButtonAdd = cylatroDialogFooter1.getButton(cylatroFooterType.USERFOOTER01);
            oButtonAdd.TabIndex = 0;
            oButtonAdd.Click += (a, b) => addRow();

            Button oButtonDelete = cylatroDialogFooter1.getButton(cylatroFooterType.USERFOOTER02);
            oButtonDelete.TabIndex = 1;
            oButtonDelete.Click += (a, b) => deleteRows();

            m_ButtonExecute = cylatroDialogFooter1.getButton(cylatroFooterType.USERFOOTER03);
            m_ButtonExecute.TabIndex = 2;
            m_ButtonExecute.Click += (a, b) => executeUpdate();

            Button oButtonSchliessen = cylatroDialogFooter1.getButton(cylatroFooterType.CANCEL);
            oButtonSchliessen.TabIndex = 3;
            // Setting DialogResult makes this button close the modal dialog with Cancel without
            // needing a click handler.
            oButtonSchliessen.DialogResult = DialogResult.Cancel;

            // Site, user and listing type are passed as closures over the constructor values, so
            // the helper always sees the values fixed when the dialog was opened.
            m_oListViewHelperMassenUpdate = new EbayHelper.ListViewHelperMassenUpdate(cylatroListViewEx1, oMode, () => siteId, () => nPkSelectedEbayUser, () => listingType, bOfferAngebotspreisMenge, lPksEbayItem, lFilterFelder, null);
            // Finishing an edit or reloading the data can change whether any update statements
            // exist, so both events recheck the Execute button.
            cylatroListViewEx1.AfterCylatroSubItemEndEditing += (a, b) => setButtonEnabled();
            cylatroListViewEx1.cylatroDataRefreshed += a => setButtonEnabled();

            // Exactly one variation option is preselected, taken from the last successful run.
            if (cylatroOptions.EbayMassenUpdateVariationen)
                radioButtonPlusMinusNeuSetzen.Checked = true;
            else
                radioButtonTypeAlt.Checked = true;

            setButtonEnabled();
        }

        /// <summary>
        /// Unlike deleteRows, this does not recheck the Execute button; its state follows the next
        /// edit or refresh event.
        /// </summary>
        private void addRow()
        {
            m_oListViewHelperMassenUpdate.addRow();
        }

        private void deleteRows()
        {
            m_oListViewHelperMassenUpdate.deleteRows();
            setButtonEnabled();
        }

        /// <summary>
        /// Execute is enabled only while the table yields at least one update statement, so it is
        /// rechecked after edits, refreshes and row deletions.
        /// </summary>
        private void setButtonEnabled()
        { m_ButtonExecute.Enabled = m_oListViewHelperMassenUpdate.existUpdateSqls(); }

        private void executeUpdate()
        {
            // The update runs on a worker thread so the UI thread can keep pumping the modal
            // progress dialog; the radio button is read from that worker thread.
            Task oPerformUpdatesTask = new Task(() =>
            {
                // Because of this fixed three-second wait, the task is normally still running when
                // IsCompleted is checked below, so the progress dialog is shown.
                Thread.Sleep(3000);
                // The flag passed is true for the "Plus/Minus bzw. neu setzen" variation option
                // and false for the previous behaviour.
                m_oListViewHelperMassenUpdate.executeUpdateSql(radioButtonPlusMinusNeuSetzen.Checked);
            });

            oPerformUpdatesTask.Start();

            /******************************TaskDialog Wait****************************************/
            TaskDialog oTaskDialog = cylatroTaskDialog.DefaultProgress;
            // A marquee is used because the helper reports no progress steps, only completion.
            oTaskDialog.ShowMarqueeProgressBar = true;
            oTaskDialog.ShowProgressBar = false;
            oTaskDialog.Content = "Das Update wird durchgeführt bitte warten.";

            oTaskDialog.Callback += (sender, args) =>
            {
                switch (args.Notification)
                {
                    // The progress dialog has no completion signal of its own; each timer tick
                    // polls the task and closes the dialog by clicking OK once it has finished,
                    // whether it succeeded or failed.
                    case TaskDialogNotification.TIMER:
                        // The button id is the OK DialogResult cast to int, and clicking it ends
                        // the blocking Show call below.
                        if (oPerformUpdatesTask.IsCompleted)
                            args.ActiveDialog.ClickButton((int)DialogResult.OK);
                        break;
                }
            };

            // If the task already finished before the dialog could open, no progress box is shown
            // and the fault check inside this block is skipped as well.
            if (!oPerformUpdatesTask.IsCompleted)
            {
                // Blocks until the timer callback clicks OK after the task completes.
                cylatroTaskDialog.Show(oTaskDialog);
                // A faulted task stops here, so the variation option is not saved and the dialog
                // stays open with no success message.
                if (oPerformUpdatesTask.IsFaulted && oPerformUpdatesTask.Exception != null)
                {
                    cylatroErrorHandler.Show(oPerformUpdatesTask.Exception);
                    return;
                }
            }

            /*************************************************************************************/

            /*************************Info Messagebox ********************************************/

            cylatroOptions.EbayMassenUpdateVariationen = radioButtonPlusMinusNeuSetzen.Checked;

            // The count is the number of selected listings passed in, not the number of rows the
            // update actually changed.
            cylatroMessageBox.Show(String.Format("Die {0}{1} wurden erfolgreich aktualisiert!",
                m_Count, m_oMode.bAngeboteLaufende ? " laufenden Angebote" : " Angebotsvorlagen"), MessageBoxButtons.OK,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

            /************************************************************************************/

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the designer components container only on an explicit dispose; the base form
        /// disposes the controls added to Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-size window: the header on top, the virtual-mode list view below it, the
        /// two variation radio buttons under the list and the footer at the bottom. Both radio
        /// buttons sit directly on the form, so checking one unchecks the other.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MassenUpdateDialog));
            this.cylatroDialogFooter1 = new cylatroDialogFooter();
            this.cylatroDialogHeader1 = new cylatroDialogHeader();
            this.cylatroListViewEx1 = new cylatroListViewEx();
            this.radioButtonTypeAlt = new RadioButton();
            this.radioButtonPlusMinusNeuSetzen = new RadioButton();
            this.SuspendLayout();
            // 
            // cylatroDialogFooter1
            // 
            this.cylatroDialogFooter1.BackColor = SystemColors.Control;
            this.cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons"));
            this.cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons1"));
            this.cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons2"));
            this.cylatroDialogFooter1.Buttons.Add((cylatroFooterItem)resources.GetObject("cylatroDialogFooter1.Buttons3"));
            this.cylatroDialogFooter1.Dock = DockStyle.Bottom;
            this.cylatroDialogFooter1.Location = new Point(0, 442);
            this.cylatroDialogFooter1.Name = "cylatroDialogFooter1";
            this.cylatroDialogFooter1.Size = new Size(987, 42);
            this.cylatroDialogFooter1.TabIndex = 0;
            this.cylatroDialogFooter1.Text = "cylatroDialogFooter1";
            // 
            // cylatroDialogHeader1
            // 
            this.cylatroDialogHeader1.BackColor = Color.White;
            this.cylatroDialogHeader1.Description = "";
            this.cylatroDialogHeader1.Dock = DockStyle.Top;
            this.cylatroDialogHeader1.HelpImage = null;
            this.cylatroDialogHeader1.HelpText = "";
            this.cylatroDialogHeader1.HelpUrl = "";
            this.cylatroDialogHeader1.Location = new Point(0, 0);
            this.cylatroDialogHeader1.Margin = new Padding(0);
            this.cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            this.cylatroDialogHeader1.Size = new Size(987, 50);
            this.cylatroDialogHeader1.TabIndex = 2;
            this.cylatroDialogHeader1.TextImage = (Image)resources.GetObject("cylatroDialogHeader1.TextImage");
            this.cylatroDialogHeader1.TextResourceName = "";
            // 
            // cylatroListViewEx1
            // 
            this.cylatroListViewEx1.AllowColumnReorder = true;
            this.cylatroListViewEx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.cylatroListViewEx1.AutoEvents = true;
            this.cylatroListViewEx1.AutoResizeLastColumn = false;
            this.cylatroListViewEx1.DataCountSummary = "";
            this.cylatroListViewEx1.DontMoveEditControl = false;
            this.cylatroListViewEx1.DontUseNotEditableRows = false;
            this.cylatroListViewEx1.EditableCellColor = Color.LightPink;
            this.cylatroListViewEx1.FilterVerunden = true;
            this.cylatroListViewEx1.FullRowSelect = true;
            this.cylatroListViewEx1.GridLines = true;
            this.cylatroListViewEx1.HeaderImageWidth = 16;
            this.cylatroListViewEx1.HelpButton = null;
            this.cylatroListViewEx1.HelpURL = "";
            this.cylatroListViewEx1.HelpURLMulti = null;
            this.cylatroListViewEx1.HideSelection = false;
            this.cylatroListViewEx1.InitalCheckedStatus = true;
            this.cylatroListViewEx1.ItemHeight = 16;
            this.cylatroListViewEx1.CYLATROCheckBoxes = false;
            this.cylatroListViewEx1.cylatroListViewItems = new ListViewItem[0];
            this.cylatroListViewEx1.cylatroObjectType = null;
            this.cylatroListViewEx1.ListViewID = 0;
            this.cylatroListViewEx1.Location = new Point(12, 50);
            this.cylatroListViewEx1.Name = "cylatroListViewEx1";
            this.cylatroListViewEx1.NotEditableRows = (List<int>)resources.GetObject("cylatroListViewEx1.NotEditableRows");
            this.cylatroListViewEx1.OptSQL = (List<string>)resources.GetObject("cylatroListViewEx1.OptSQL");
            this.cylatroListViewEx1.RefreshAllowed = true;
            this.cylatroListViewEx1.SaveButton = null;
            this.cylatroListViewEx1.SettingsColumnAvailable = SettingsColumn.Both;
            this.cylatroListViewEx1.ShowEditToolTip = false;
            this.cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            this.cylatroListViewEx1.Size = new Size(963, 363);
            this.cylatroListViewEx1.SQLFrame = null;
            this.cylatroListViewEx1.SQLOverFill = (List<string>)resources.GetObject("cylatroListViewEx1.SQLOverFill");
            this.cylatroListViewEx1.SummaryControl = null;
            this.cylatroListViewEx1.TabIndex = 1;
            this.cylatroListViewEx1.ToggleWhiteAndGray = false;
            this.cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            this.cylatroListViewEx1.View = View.Details;
            this.cylatroListViewEx1.VirtualMode = true;
            this.cylatroListViewEx1.VisibleRows = 60;
            // 
            // radioButtonTypeAlt
            // 
            this.radioButtonTypeAlt.AutoSize = true;
            this.radioButtonTypeAlt.Location = new Point(295, 419);
            this.radioButtonTypeAlt.Name = "radioButtonTypeAlt";
            this.radioButtonTypeAlt.Size = new Size(180, 17);
            this.radioButtonTypeAlt.TabIndex = 4;
            this.radioButtonTypeAlt.Text = "Variationen: bisheriges Verhalten";
            this.radioButtonTypeAlt.UseVisualStyleBackColor = true;
            // 
            // radioButtonPlusMinusNeuSetzen
            // 
            this.radioButtonPlusMinusNeuSetzen.AutoSize = true;
            this.radioButtonPlusMinusNeuSetzen.Location = new Point(12, 419);
            this.radioButtonPlusMinusNeuSetzen.Name = "radioButtonPlusMinusNeuSetzen";
            this.radioButtonPlusMinusNeuSetzen.Size = new Size(261, 17);
            this.radioButtonPlusMinusNeuSetzen.TabIndex = 3;
            this.radioButtonPlusMinusNeuSetzen.Text = "Variationen: Plus/Minus bzw. neu setzen";
            this.radioButtonPlusMinusNeuSetzen.UseVisualStyleBackColor = true;
            // 
            // MassenUpdateDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(987, 484);
            this.Controls.Add(this.radioButtonTypeAlt);
            this.Controls.Add(this.radioButtonPlusMinusNeuSetzen);
            this.Controls.Add(this.cylatroListViewEx1);
            this.Controls.Add(this.cylatroDialogHeader1);
            this.Controls.Add(this.cylatroDialogFooter1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new Size(993, 508);
            this.MinimumSize = new Size(993, 508);
            this.Name = "MassenUpdateDialog";
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
