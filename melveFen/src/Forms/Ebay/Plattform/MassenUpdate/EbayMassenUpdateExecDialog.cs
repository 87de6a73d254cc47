/*
 * Shows a fixed-size dialog where the user enters mass-update rows for a set of listing keys in a
 * list view managed by a ListViewHelperMassenUpdate, which owns the rows and the update statements
 * they produce. The Execute footer button is enabled only while that helper reports pending update
 * statements, and this is rechecked after cell edits, data refreshes and row deletion. Executing
 * runs the helper's update on a background task behind a marquee progress dialog, stores the
 * variations choice as an option, and closes the form with OK unless the task faulted.
 */
using System;
using System.Windows.Forms;
using melveFen.Classes.Ebay.Helper;
using privaNix;
using prireTec.classes.solsaTec;
using lormeDor;
using WindowsTaskDialog;

namespace melveFen.Forms.Ebay.Plattform.MassenUpdate
{
    /// <summary>
    /// Represents a dialog used to perform mass updates on Ebay items.
    /// </summary>
    public class EbayMassenUpdateExecDialog : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Decides whether titles and messages refer to running offers or to offer templates.
        /// </summary>
        private EbayHelper.Mode oMode;
        private melveFen.Classes.Ebay.Helper.EbayHelper.ListViewHelperMassenUpdate oListViewHelperMassenUpdate;
        /// <summary>
        /// Taken from the key list's count at construction; the success message reports this
        /// number.
        /// </summary>
        private int nCountPksEbayItem;
        /// <summary>
        /// Kept as a field because its Enabled state is recomputed after every change to the rows.
        /// </summary>
        private Button btnUpdatesAusfuehren;

        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogFooter df;
        private privaNix.cylatroDialogHeader dh;
        private talteNor.cylatroListViewEx.cylatroListViewEx lv;
        private System.Windows.Forms.RadioButton rbVariationenNichtEinbeziehen;
        private System.Windows.Forms.RadioButton rbVariationenEinbeziehen;

        /// <summary>
        /// Initializes a new instance of the EbayMassenUpdateExecDialog class.
        /// </summary>
        /// <param name="oMode">The mode to operate with.</param>
        /// <param name="siteId">The Ebay site ID.</param>
        /// <param name="nPkSelectedEbayUser">The primary key of the selected Ebay user.</param>
        /// <param name="listingType">The type of listing.</param>
        /// <param name="bOfferAngebotspreisMenge">Passed on to the list view helper.</param>
        /// <param name="lPksEbayItem">List of primary keys of the Ebay items.</param>
        /// <param name="lFilterFelder">Filter fields.</param>
        public EbayMassenUpdateExecDialog(EbayHelper.Mode oMode, int siteId, int nPkSelectedEbayUser, string listingType, bool bOfferAngebotspreisMenge, System.Collections.Generic.List<int> lPksEbayItem, System.Collections.Generic.List<string> lFilterFelder)
        {
            InitializeComponent();
            this.DoubleBuffered = true;

            // Called before bAngeboteLaufende is read for the title and header texts below.
            oMode.checkLaufendeAngeboteOrAngebotsVorlagen();
            this.oMode = oMode;
            this.nCountPksEbayItem = lPksEbayItem.Count;

            this.Text = String.Format("Eingabe Massenupdates für {0}", oMode.bAngeboteLaufende ? "laufende Angebote" : "Angebotsvorlagen");
            this.dh.Text = this.Text;
            this.dh.Description = String.Format("Hier können Sie die gewünschten Updates für Ihre {0} eingeben.", oMode.bAngeboteLaufende ? "laufenden Angebote" : "Angebotsvorlagen");

            // Footer buttons are fetched by type; tab indices 0 to 3 give Add, Delete, Execute,
            // Cancel order.
            Button btnAdd = df.getButton(cylatroFooterType.Add);
            btnAdd.TabIndex = 0;
            btnAdd.Click += (sender, e) =>
            {
                this.myAddRow();
            };

            Button btnDelete = df.getButton(cylatroFooterType.Delete);
            btnDelete.TabIndex = 1;
            btnDelete.Click += (sender, e) =>
            {
                this.myDeleteRows();
            };

            btnUpdatesAusfuehren = df.getButton(cylatroFooterType.Execute);
            btnUpdatesAusfuehren.TabIndex = 2;
            btnUpdatesAusfuehren.Click += (sender, e) =>
            {
                this.performUpdates();
            };

            Button btnCancel = df.getButton(cylatroFooterType.Cancel);
            btnCancel.TabIndex = 3;
            // Cancel needs no handler: the DialogResult closes a modal form.
            btnCancel.DialogResult = DialogResult.Cancel;

            // Site, user and listing type are passed as lambdas over the constructor arguments, so
            // they stay fixed for the dialog's lifetime.
            this.oListViewHelperMassenUpdate = new EbayHelper.ListViewHelperMassenUpdate(this.lv, oMode, () => siteId, () => nPkSelectedEbayUser, () => listingType, bOfferAngebotspreisMenge, lPksEbayItem, lFilterFelder, null);
            // Both events recompute the Execute button, so it follows edits and reloads.
            this.lv.AfterCylatroSubItemEndEditing += (sender, e) =>
            {
                this.setButtonUpdatesAusfuehrenEnabled();
            };
            this.lv.cylatroDataRefreshed += (e) =>
            {
                this.setButtonUpdatesAusfuehrenEnabled();
            };
            // Preselects one of the two radio buttons from the stored option that performUpdates
            // writes back.
            if (cylatroOptions.EbayMassenUpdateVariationen)
            {
                this.rbVariationenEinbeziehen.Checked = true;
            }
            else
            {
                this.rbVariationenNichtEinbeziehen.Checked = true;
            }
            // Sets the initial button state before the user has changed anything.
            this.setButtonUpdatesAusfuehrenEnabled();
        }

        private void myAddRow()
        {
            // Adding a row does not recheck the button; it is enabled later by an edit or a
            // refresh.
            this.oListViewHelperMassenUpdate.addRow();
        }

        private void myDeleteRows()
        {
            this.oListViewHelperMassenUpdate.deleteRows();
            // Deleting rows can remove the last pending update, so the button is rechecked.
            this.setButtonUpdatesAusfuehrenEnabled();
        }

        private void setButtonUpdatesAusfuehrenEnabled()
        {
            this.btnUpdatesAusfuehren.Enabled = this.oListViewHelperMassenUpdate.existUpdateSqls();
        }

        /// <summary>
        /// Runs the update off the UI thread and blocks in a progress dialog until it ends.
        /// </summary>
        private void performUpdates()
        {
            // The task waits three seconds, then executes the updates, including variations only
            // if that radio button is checked.
            var oPerformUpdatesTask = new System.Threading.Tasks.Task(() =>
            {
                System.Threading.Thread.Sleep(3000);
                this.oListViewHelperMassenUpdate.executeUpdateSql(this.rbVariationenEinbeziehen.Checked);
            });
            oPerformUpdatesTask.Start();

            var taskDialog = cylatroTaskDialog.DefaultProgress;
            taskDialog.ShowMarqueeProgressBar = true;
            taskDialog.ShowProgressBar = false;
            taskDialog.Content = "Dieser Vorgang kann einige Zeit dauern.";
            // On each timer tick the callback polls the task and clicks button 1 once it has
            // completed, which ends the blocking Show call.
            taskDialog.Callback += (sender, args) =>
            {
                switch (args.Notification)
                {
                    case TaskDialogNotification.Timer:
                        if (oPerformUpdatesTask.IsCompleted)
                        {
                            // task completed, close the dialog
                            args.ActiveDialog.ClickButton(1);
                        }
                        break;
                }
            };

            // The progress dialog is skipped if the task has already completed.
            if (!oPerformUpdatesTask.IsCompleted)
            {
                cylatroTaskDialog.Show(taskDialog);
                // A faulted task's AggregateException is shown only after the progress dialog
                // closes.
                if (oPerformUpdatesTask.IsFaulted && oPerformUpdatesTask.Exception != null)
                {
                    cylatroErrorHandler.Show(oPerformUpdatesTask.Exception);
                }
            }

            // The variations choice is saved even when the update faulted.
            cylatroOptions.EbayMassenUpdateVariationen = this.rbVariationenEinbeziehen.Checked;

            // On failure the form stays open with no DialogResult, so the user can retry or
            // cancel.
            if (oPerformUpdatesTask.IsFaulted)
            {
                return;
            }

            cylatroMessageBox.Show(
                String.Format("Es wurden {0} {1} geändert.", this.nCountPksEbayItem, oMode.bAngeboteLaufende ? "laufende Angebote" : "Angebotsvorlagen"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk,
                MessageBoxDefaultButton.Button1);

            // Setting OK closes the modal dialog and reports success to the caller.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, if one was created, before the base
            // form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EbayMassenUpdateExecDialog));
            this.df = new privaNix.cylatroDialogFooter();
            this.dh = new privaNix.cylatroDialogHeader();
            this.lv = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.rbVariationenNichtEinbeziehen = new System.Windows.Forms.RadioButton();
            this.rbVariationenEinbeziehen = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // df
            // 
            this.df.BackColor = System.Drawing.SystemColors.Control;
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons"))));
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons1"))));
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons2"))));
            this.df.Buttons.Add(((privaNix.cylatroFooterItem)(resources.GetObject("df.Buttons3"))));
            this.df.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.df.Location = new System.Drawing.Point(0, 442);
            this.df.Name = "df";
            this.df.Size = new System.Drawing.Size(987, 42);
            this.df.TabIndex = 0;
            this.df.Text = "cylatroDialogFooter1";
            // 
            // dh
            // 
            this.dh.BackColor = System.Drawing.Color.White;
            this.dh.Description = "";
            this.dh.Dock = System.Windows.Forms.DockStyle.Top;
            this.dh.HelpImage = null;
            this.dh.HelpText = "";
            this.dh.HelpUrl = "";
            this.dh.Location = new System.Drawing.Point(0, 0);
            this.dh.Margin = new System.Windows.Forms.Padding(0);
            this.dh.Name = "dh";
            this.dh.Size = new System.Drawing.Size(987, 50);
            this.dh.TabIndex = 2;
            this.dh.TextImage = ((System.Drawing.Image)(resources.GetObject("dh.TextImage")));
            this.dh.TextResourceName = "";
            // 
            // lv
            // 
            this.lv.AllowColumnReorder = true;
            this.lv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv.AutoEvents = true;
            this.lv.AutoResizeLastColumn = false;
            this.lv.DataCountSummary = "";
            this.lv.DontMoveEditControl = false;
            this.lv.DontUseNotEditableRows = false;
            this.lv.EditableCellColor = System.Drawing.Color.LightPink;
            this.lv.FilterVerunden = true;
            this.lv.FullRowSelect = true;
            this.lv.GridLines = true;
            this.lv.HeaderImageWidth = 16;
            this.lv.HelpButton = null;
            this.lv.HelpURL = "http://wiki.example/";
            this.lv.HelpURLMulti = null;
            this.lv.HideSelection = false;
            this.lv.InitalCheckedStatus = true;
            this.lv.ItemHeight = 16;
            this.lv.CYLATROCheckBoxes = false;
            this.lv.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lv.cylatroObjectType = null;
            this.lv.ListViewID = 0;
            this.lv.Location = new System.Drawing.Point(12, 50);
            this.lv.Name = "lv";
            this.lv.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lv.NotEditableRows")));
            this.lv.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lv.OptSQL")));
            this.lv.RefreshAllowed = true;
            this.lv.SaveButton = null;
            this.lv.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            this.lv.ShowEditToolTip = false;
            this.lv.ShowEditToolTipDuration = 2000;
            this.lv.Size = new System.Drawing.Size(963, 363);
            this.lv.SQLFrame = null;
            this.lv.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lv.SQLOverFill")));
            this.lv.SummaryControl = null;
            this.lv.TabIndex = 1;
            this.lv.ToggleWhiteAndGray = false;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.VirtualMode = true;
            this.lv.VisibleRows = 60;
            // 
            // rbVariationenNichtEinbeziehen
            // 
            this.rbVariationenNichtEinbeziehen.AutoSize = true;
            this.rbVariationenNichtEinbeziehen.Location = new System.Drawing.Point(295, 419);
            this.rbVariationenNichtEinbeziehen.Name = "rbVariationenNichtEinbeziehen";
            this.rbVariationenNichtEinbeziehen.Size = new System.Drawing.Size(180, 17);
            this.rbVariationenNichtEinbeziehen.TabIndex = 4;
            this.rbVariationenNichtEinbeziehen.Text = "Variationen &nicht mit einbeziehen";
            this.rbVariationenNichtEinbeziehen.UseVisualStyleBackColor = true;
            // 
            // rbVariationenEinbeziehen
            // 
            this.rbVariationenEinbeziehen.AutoSize = true;
            this.rbVariationenEinbeziehen.Location = new System.Drawing.Point(12, 419);
            this.rbVariationenEinbeziehen.Name = "rbVariationenEinbeziehen";
            this.rbVariationenEinbeziehen.Size = new System.Drawing.Size(261, 17);
            this.rbVariationenEinbeziehen.TabIndex = 3;
            this.rbVariationenEinbeziehen.Text = "&Variationen mit einbeziehen (nur Menge und Preis)";
            this.rbVariationenEinbeziehen.UseVisualStyleBackColor = true;
            // 
            // EbayMassenUpdateExecDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(987, 484);
            this.Controls.Add(this.rbVariationenNichtEinbeziehen);
            this.Controls.Add(this.rbVariationenEinbeziehen);
            this.Controls.Add(this.lv);
            this.Controls.Add(this.dh);
            this.Controls.Add(this.df);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(993, 508);
            this.MinimumSize = new System.Drawing.Size(993, 508);
            this.Name = "EbayMassenUpdateExecDialog";
            this.Text = "";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
