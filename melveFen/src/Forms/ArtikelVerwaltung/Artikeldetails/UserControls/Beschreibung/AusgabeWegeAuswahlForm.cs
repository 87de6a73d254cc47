/*
 * Shows a dialog where the user picks one or more output channels from a list held by a context
 * view model, and confirms by OK, double-click or the list's edit command.
 * SetAusgabeWegeAuswahlContextVm must be called before the user can confirm, because closing after
 * a confirm reads UsedAusgabeWege from that model. If a selected item is of type WWS and a WWS
 * entry with shop type Wawi is already in use, the close is vetoed unless the license service
 * grants a multishop request. Every selection change is passed on to subscribers of
 * ActionSelectedItemsChanged.
 */
using talteNor.Actions;
using privaNix;
using melveFen.Forms;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
using melveFen.WawiKern;
using melveFen.Models.MVCModels.ViewModels;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Beschreibungen;
using CYLATRO.Mvvm.Command;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.License.Core.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ArtikeldetailsResources = melveFen.Forms.ArtikelVerwaltung.Resources.Artikeldetails;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Beschreibung
{
    /// <summary>
    /// Basis für die Auswahl des Ausgabeweges für Marktplätze
    /// </summary>
    public class AusgabeWegeAuswahlForm : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        /// <summary>
        /// Fired with all currently selected items on every selection change, not only the one just
        /// clicked.
        /// </summary>
        public readonly cylatroAction<IAusgabeWegVm> ActionSelectedItemsChanged;
        private readonly TypedDataListView<IAusgabeWegVm> _typedListView;
        private IAusgabeWegeAuswahlContextVm _availableAusgabeWege;
        /// <summary>
        /// Only the confirm paths set this; OnFormClosing uses it to run the license check on
        /// confirm but not on cancel or window close.
        /// </summary>
        private bool _okKlicked = false;
        private System.ComponentModel.IContainer components = null;
        protected DataListView listView;
        private cylatroDialogFooter dialogFooter;
        private melveFen.WPF.DialogHeader.DialogHeader dialogHeader;

        /// <summary>
        /// Basic ctor
        /// </summary>
        public AusgabeWegeAuswahlForm()
        {
            ActionSelectedItemsChanged = cylatroActionFactory.ForAnyArguments<IAusgabeWegVm>();
            InitializeComponent();

            // At design time the handlers and _typedListView are not created, so that field stays
            // null there.
            if (!DesignMode)
            {
                var okButton = dialogFooter.getButton(cylatroFooterType.OK);
                okButton.TabIndex = 0;
                // Click runs before the close that DialogResult triggers, so OnFormClosing already
                // sees the flag.
                okButton.Click += (a, b) => _okKlicked = true;
                okButton.DialogResult = DialogResult.OK;

                var cancelButton = dialogFooter.getButton(cylatroFooterType.Cancel);
                cancelButton.TabIndex = 1;
                cancelButton.DialogResult = DialogResult.Cancel;


                // The lambda reads _typedListView when the event fires, so creating the wrapper on
                // the next line is enough.
                listView.SelectionChanged += (a, b) => ActionSelectedItemsChanged.Fire(_typedListView.SelectedItems.ToArray());
                _typedListView = new TypedDataListView<IAusgabeWegVm>(listView);
                // Routes the edit command to the same confirm path as a double-click.
                listView.EditCommand = new DelegateCommand(SortimentenPreismodelleFormOpenSelectedAusgabeweg);
            }
            this.InitializeLocalizations();
        }

        /// <summary>
        /// Setzt die Daten zur Auswahl eines AusgabeWegs.
        /// </summary>
        /// <param name="value">IAusgabeWegeAuswahlContextVm.</param>
        public void SetAusgabeWegeAuswahlContextVm(IAusgabeWegeAuswahlContextVm value)
        {
            this._availableAusgabeWege = value;
            // OnFormClosing later reads UsedAusgabeWege from this model without a null check.
            listView.DataSource = value.AvailableAusgabeWege;
        }

        /// <summary>
        /// OnFormClosing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (this._okKlicked)
            {
                // Example: a WWS item is selected, a WWS/Wawi entry is already used, and the
                // multishop request is invalid; the close is cancelled and the error is shown.
                bool selectedAusgabeWegIstOwnWebshop = this._typedListView.SelectedItems.Any(selectedAusgabeweg =>
                    selectedAusgabeweg.AusgabeWegTyp == prireTec.classes.Interfaces.CylatroAusgabeWegTyp.WWS);

                if (selectedAusgabeWegIstOwnWebshop)
                {
                    bool ausgabeWegWwsAlreadyAdded = this._availableAusgabeWege.UsedAusgabeWege.Any(ausgabeweg => ausgabeweg.AusgabeWegTyp == prireTec.classes.Interfaces.CylatroAusgabeWegTyp.WWS && ausgabeweg.ShopTyp == CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopTyp.Wawi);

                    // Because of the short-circuit, the license service is queried only when a
                    // WWS/Wawi entry is already used.
                    if (ausgabeWegWwsAlreadyAdded && !WawiCoreConnector.InstanceResolver.GetInstance<CYLATRO.Wawi.License.Core.Contracts.ILicenseService>().Request(new CYLATRO.Wawi.License.Core.Contracts.Domain.Request.MultishopRequest()).IsValid)
                    {
                        e.Cancel = true;
                        // Reset so that a later cancel or window close closes the dialog without
                        // the check.
                        this._okKlicked = false;
                        cylatroMessageBox.ShowError(AusgabeWegeAuswahlFormResources.licence_missing_title, AusgabeWegeAuswahlFormResources.licence_missing_content);
                    }
                }
            }

            base.OnFormClosing(e);
        }

        private void SortimentenPreismodelleFormOpenSelectedAusgabeweg(object sender, EventArgs e)
        {
            SortimentenPreismodelleFormOpenSelectedAusgabeweg();
        }
        private void SortimentenPreismodelleFormOpenSelectedAusgabeweg()
        {
            // With nothing selected, a double-click leaves the dialog open.
            if (_typedListView.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
                // Set before Close so OnFormClosing runs the same license check as for the OK
                // button.
                _okKlicked = true;
                this.Close();
            }
        }

        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            // Called at the end of the constructor and sets the same texts that
            // InitializeComponent assigns.
            listView.EmptyListMessage = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Liste_Wasserzeichen_WennLeer;
            this.dialogHeader.HeaderDescription = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Beschreibung;
            this.dialogHeader.HeaderTitle = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Titel;
            this.dialogHeader.HotlinkTitle = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Doku;
            this.Text = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_DialogTitel;
        }

        /// <summary>
        /// Gibt die verwendeten Ressourcen frei.
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// listView is added first so that its Fill docking takes the space left after the header
        /// and footer dock.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AusgabeWegeAuswahlForm));
            this.dialogFooter = new cylatroDialogFooter();
            this.listView = new DataListView();
            this.dialogHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            this.SuspendLayout();
            // 
            // dialogFooter
            // 
            this.dialogFooter.BackColor = System.Drawing.SystemColors.Control;
            this.dialogFooter.Buttons.Add(((cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons"))));
            this.dialogFooter.Buttons.Add(((cylatroFooterItem)(resources.GetObject("dialogFooter.Buttons1"))));
            this.dialogFooter.Dock = DockStyle.Bottom;
            this.dialogFooter.Location = new System.Drawing.Point(0, 218);
            this.dialogFooter.Name = nameof(dialogFooter);
            this.dialogFooter.Size = new System.Drawing.Size(589, 42);
            this.dialogFooter.TabIndex = 2;
            this.dialogFooter.Text = string.Empty;
            // 
            // listView
            // 
            this.listView.AllowRearrangingDragAndDrop = false;
            this.listView.AutoSelectAddedItem = true;
            this.listView.AutoSelectFirstItem = true;
            this.listView.AutoSelectNextItemAfterRemoval = true;
            this.listView.CheckBoxes = false;
            this.listView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.listView.DataMember = "";
            this.listView.DataSource = null;
            this.listView.Dock = DockStyle.Fill;
            this.listView.EditCommand = null;
            this.listView.EmptyListMessage = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Liste_Wasserzeichen_WennLeer;
            this.listView.Filter = null;
            this.listView.InfoText = null;
            this.listView.IsLoading = false;
            this.listView.Location = new System.Drawing.Point(0, 50);
            this.listView.MultiSelect = true;
            this.listView.Name = nameof(listView);
            this.listView.RemoveCommand = null;
            this.listView.SelectedItem = null;
            this.listView.Size = new System.Drawing.Size(589, 168);
            this.listView.TabIndex = 0;
            this.listView.DoubleClick += new EventHandler(this.SortimentenPreismodelleFormOpenSelectedAusgabeweg);
            // 
            // dialogHeader
            // 
            this.dialogHeader.Dock = DockStyle.Top;
            this.dialogHeader.HeaderDescription = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Beschreibung;
            this.dialogHeader.HeaderTitle = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Titel;
            this.dialogHeader.HotlinkTitle = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Doku;
            this.dialogHeader.HotlinkUrl = null;
            this.dialogHeader.IconImage = melveFen.Properties.Resources.jtlicon;
            this.dialogHeader.Location = new System.Drawing.Point(0, 0);
            this.dialogHeader.MaximumSize = new System.Drawing.Size(4000, 50);
            this.dialogHeader.Name = nameof(dialogHeader);
            this.dialogHeader.Size = new System.Drawing.Size(589, 50);
            this.dialogHeader.TabIndex = 3;
            // 
            // AusgabeWegeAuswahlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(589, 260);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.dialogHeader);
            this.Controls.Add(this.dialogFooter);
            this.MinimumSize = new System.Drawing.Size(550, 291);
            this.Name = nameof(AusgabeWegeAuswahlForm);
            this.Text = ArtikeldetailsResources.TabBeschreibung_Dialog_AusgabewegHinzufuegen_DialogTitel;
            this.ResumeLayout(false);
        }
    }
}
