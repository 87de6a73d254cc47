/*
 * A Windows Forms dialog that lists the output channels offered by a context view model and lets
 * the user pick several, with an OK button labelled "Hinzufügen" and a Cancel button. Each
 * selection change is passed on as an array through a public action, and double-click or the
 * list's edit command closes the dialog with OK when an item is selected. Before an OK close, a
 * license check can cancel the close and show a message. The context has to be set before an OK
 * close, because that check reads it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using talteNor.Actions;
using talteNor.cylatroForm;
using melveFen.Forms.ArtikelVerwaltung.Resources;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Beschreibungen;
using melveFen.Models.MVCModels.ViewModels;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.License.Core.Contracts;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Response;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using System.ComponentModel;
using CYLATRO.Mvvm.Command;

using prireTec.classes.Interfaces;

namespace melveFen.Forms.KategorieDetails.Beschreibungen
{
    [ToolboxItem(false)]
    public class AusgabeWegeAuswahlForm : cylatroForm, ILocalizable
    {
        /// <summary>
        /// Fired with a snapshot of the whole current selection on every selection change, not only
        /// the item that changed.
        /// </summary>
        public readonly cylatroAction<IAusgabeWegVm> ActionSelectedItemsChanged = cylatroActionFactory.ForAnyArguments<IAusgabeWegVm>();

        private readonly TypedDataListView<IAusgabeWegVm> typedListView;

        private IAusgabeWegeAuswahlContextVm _ausgabeWegeAuswahlContextVm;

        /// <summary>
        /// Set by the OK click and by CloseCommand. OnFormClosing checks the license only while
        /// this is true, so closing through Cancel or the window's close box skips the check.
        /// </summary>
        private bool _okButtonPressed;

        private IContainer components;

        protected DataListView listView;

        private privaNix.cylatroDialogFooter footer;

        private melveFen.WPF.DialogHeader.DialogHeader AusgabewegeHeader;


        public AusgabeWegeAuswahlForm()
        {
            InitializeComponent();
            InitializeFooterButtons();
            // The event wiring and the typed list wrapper are set up only at runtime, not in the
            // designer.
            if (!DesignMode)
            {
                Button button = footer.getButton(privaNix.cylatroFooterType.OK);
                button.TabIndex = 0;
                button.Click += btnOk_Click;
                button.DialogResult = DialogResult.OK;
                Button button2 = footer.getButton(privaNix.cylatroFooterType.Abbrechen);
                button2.TabIndex = 1;
                button2.DialogResult = DialogResult.Cancel;
                listView.SelectionChanged += SelectedItems_Changed;
                typedListView = new TypedDataListView<IAusgabeWegVm>(listView);
                // The list's edit command takes the same path as a double-click.
                listView.EditCommand = new DelegateCommand(CloseCommand);
            }

            InitializeLocalizations();
        }

        public void SetAusgabeWegeAuswahlContextVm(IAusgabeWegeAuswahlContextVm value)
        {
            _ausgabeWegeAuswahlContextVm = value;
            listView.DataSource = value.AvailableAusgabeWege;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The close is blocked only if all four conditions hold: OK was pressed, a ShopSeo or
            // ShopDescription channel is selected, the used channels contain ShopSeo with shop
            // type Wawi or ShopDescription with shop type Online, and the multishop license
            // response is not valid. Short-circuiting means the license service is queried last.
            if (_okButtonPressed && typedListView.SelectedItems.Any((IAusgabeWegVm selectedAusgabeweg) => selectedAusgabeweg.AusgabeWegTyp == CylatroAusgabeWegTyp.ShopSeo || selectedAusgabeweg.AusgabeWegTyp == CylatroAusgabeWegTyp.ShopDescription) && _ausgabeWegeAuswahlContextVm.UsedAusgabeWege.Any((IAusgabeWegVm ausgabeweg) => (ausgabeweg.AusgabeWegTyp == CylatroAusgabeWegTyp.ShopSeo && ausgabeweg.ShopTyp == CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopTyp.Wawi) || (ausgabeweg.AusgabeWegTyp == CylatroAusgabeWegTyp.ShopDescription && ausgabeweg.ShopTyp == CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopTyp.Online)) && !((LicenseResponse)(this.GetDependencyResolver().GetInstance<ILicenseService>().Request<MultishopResponse>(new MultishopRequest()))).IsValid)
            {
                e.Cancel = true;
                // Cleared so that a later close through Cancel is not checked again.
                _okButtonPressed = false;
                this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(Artikeldetails.KategorieDetails_Beschreibungen_Lizenzpruefung_FehlendeLizenz_Text, Artikeldetails.KategorieDetails_Beschreibungen_Lizenzpruefung_FehlendeLizenz_Caption, MessageBoxButton.OK, MessageBoxIcon.Information, false);
            }

            base.OnFormClosing(e);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            _okButtonPressed = true;
        }

        private void SelectedItems_Changed(object sender, EventArgs e)
        {
            ActionSelectedItemsChanged.Fire(typedListView.SelectedItems.ToArray());
        }

        private void listView_DoubleClick(object sender, EventArgs e)
        {
            CloseCommand();
        }

        private void CloseCommand()
        {
            // With nothing selected, the call does nothing and the dialog stays open.
            if (typedListView.SelectedItem != null)
            {
                base.DialogResult = DialogResult.OK;
                _okButtonPressed = true;
                Close();
            }
        }

        public void InitializeLocalizations()
        {
            listView.EmptyListMessage = Artikeldetails.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Liste_Wasserzeichen_WennLeer;
            AusgabewegeHeader.HeaderDescription = Artikeldetails.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Beschreibung;
            AusgabewegeHeader.HeaderTitle = Artikeldetails.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Titel;
            AusgabewegeHeader.HotlinkTitle = Artikeldetails.TabBeschreibung_Dialog_AusgabewegHinzufuegen_Header_Doku;
            Text = Artikeldetails.TabBeschreibung_Dialog_AusgabewegHinzufuegen_DialogTitel;
        }

        private void InitializeFooterButtons()
        {
            // Clearing first leaves exactly these two buttons, which the constructor then looks up
            // by footer type.
            footer.Buttons.Clear();
            footer.Buttons.Add(new privaNix.cylatroFooterItem
            {
                Type = privaNix.cylatroFooterType.OK,
                Name = "&Hinzufügen"
            });
            footer.Buttons.Add(new privaNix.cylatroFooterItem
            {
                Type = privaNix.cylatroFooterType.Abbrechen,
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The footer is docked to the bottom, the header to the top, and the list fills the rest.
        /// Multi-select is enabled, and double-click is wired here rather than in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AusgabeWegeAuswahlForm));
            footer = new privaNix.cylatroDialogFooter();
            listView = new DataListView();
            AusgabewegeHeader = new melveFen.WPF.DialogHeader.DialogHeader();
            SuspendLayout();
            // 
            // footer
            // 
            footer.BackColor = System.Drawing.SystemColors.Control;
            footer.Dock = DockStyle.Bottom;
            footer.Location = new System.Drawing.Point(0, 218);
            footer.Name = "footer";
            footer.Size = new System.Drawing.Size(589, 42);
            footer.TabIndex = 2;
            footer.Text = "cylatroDialogFooter1";
            // 
            // listView
            // 
            listView.AllowRearrangingDragAndDrop = false;
            listView.AutoSelectAddedItem = true;
            listView.AutoSelectFirstItem = true;
            listView.AutoSelectNextItemAfterRemoval = true;
            listView.CheckBoxes = false;
            listView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            listView.DataMember = string.Empty;
            listView.DataSource = null;
            listView.Dock = DockStyle.Fill;
            listView.EditCommand = null;
            listView.EmptyListMessage = "Keine Einträge vorhanden.";
            listView.Filter = null;
            listView.InfoText = null;
            listView.IsLoading = false;
            listView.Location = new System.Drawing.Point(0, 50);
            listView.MultiSelect = true;
            listView.Name = "listView";
            listView.RemoveCommand = null;
            listView.SelectedItem = null;
            listView.Size = new System.Drawing.Size(589, 168);
            listView.TabIndex = 0;
            listView.DoubleClick += listView_DoubleClick;
            // 
            // AusgabewegeHeader
            // 
            AusgabewegeHeader.Dock = DockStyle.Top;
            AusgabewegeHeader.HeaderDescription = "Hier können Sie festlegen, wo Beschreibung und Metadaten ausgegeben werden sollen.";
            AusgabewegeHeader.HeaderTitle = "Ausgabewege hinzufügen";
            AusgabewegeHeader.HotlinkTitle = "Dokumentation";
            AusgabewegeHeader.HotlinkUrl = null;
            AusgabewegeHeader.IconImage = melveFen.Properties.Resources.jtlicon;
            AusgabewegeHeader.Location = new System.Drawing.Point(0, 0);
            AusgabewegeHeader.MaximumSize = new System.Drawing.Size(4000, 50);
            AusgabewegeHeader.Name = "AusgabewegeHeader";
            AusgabewegeHeader.Size = new System.Drawing.Size(589, 50);
            AusgabewegeHeader.TabIndex = 3;
            // 
            // AusgabeWegeAuswahlForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(589, 260);
            Controls.Add(listView);
            Controls.Add(AusgabewegeHeader);
            Controls.Add(footer);
            MinimumSize = new System.Drawing.Size(550, 291);
            Name = "AusgabeWegeAuswahlForm";
            Text = "Artikeldetails: Beschreibung";
            ResumeLayout(false);
        }
    }
}
