/*
 * A modal dialog that lists cross-selling groups and hands back the rows the user picked. The
 * caller assigns DataSource, shows the dialog and reads SelectedItems afterwards. The OK button, a
 * double-click on the list, or Return with a row selected closes it with DialogResult.OK.
 * OnClosing then copies the list's current selection into SelectedItems, which is emptied on every
 * close. At construction the header, empty-list text and title are replaced by localized resource
 * strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges.Resources;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Sonstiges;
using prireTec.Collections;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
    /// <inheritdoc cref="Form"/>
    public partial class CrossSellingGruppenSelektor : talteNor.cylatroForm.cylatroForm, ILocalizable
    {
        #region Data
        /// <summary>
        /// Typed wrapper around the designer's list view; it supplies the data source and the
        /// selected rows.
        /// </summary>
        private readonly TypedDataListView<XSellGruppeColumnDefinitions> _dataListView;
        private List<XSellGruppeColumnDefinitions> _selectedItems;
        #endregion

        #region Constructor
        /// <inheritdoc cref="CrossSellingGruppenSelektor"/>
        public CrossSellingGruppenSelektor()
        {
            // Initialisiert die visuellen Komponenten der Form.
            InitializeComponent();

            // Button hinzufügen
            this.dFooter.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.OK, Name = Translation.dialogButtonOK });
            this.dFooter.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.Cancel });

            // Runtime: ListView initialisieren.
            if (!this.DesignMode)
            {
                // The wrapper is created only at runtime; in design mode _dataListView stays null,
                // so DataSource must not be read or set there.
                this._dataListView = new TypedDataListView<XSellGruppeColumnDefinitions>(dlvCrossSellingGruppe);

                // Buttons einstellen
                this.dFooter.getButton(privaNix.cylatroFooterType.Cancel).DialogResult = System.Windows.Forms.DialogResult.Cancel;
                // Giving the footer buttons a DialogResult lets a click close the dialog with that
                // result without extra handlers.
                this.dFooter.getButton(privaNix.cylatroFooterType.OK).DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            // Runs after InitializeComponent, so the resource strings overwrite the designer's
            // placeholder texts.
            InitializeLocalizations();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Liste der Gruppen zur Auswahl
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IDeltaList<XSellGruppeColumnDefinitions> DataSource
        {
            // Yields null if the assigned source does not implement IDeltaList.
            get => this._dataListView.DataSource as IDeltaList<XSellGruppeColumnDefinitions>;
            set => this._dataListView.DataSource = value;
        }

        /// <summary>
        /// Liste der in der Form ausgewählten Elemente
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<XSellGruppeColumnDefinitions> SelectedItems {
            get
            {
                // Created lazily so callers never get null, even before the dialog has closed.
                if (this._selectedItems == null)
                {
                    this._selectedItems = new List<XSellGruppeColumnDefinitions>();
                }
                return this._selectedItems;
            }
        }
        #endregion

        #region Overrides
        /// <inheritdoc />
        protected override void OnClosing(CancelEventArgs e) {
            // Cleared on every close, so a cancelled dialog leaves an empty list and reopening
            // does not keep earlier picks.
            this.SelectedItems.Clear();

            if (this.DialogResult == DialogResult.OK)
            {
                // Copies the selection as it stands at close time; MultiSelect is on, so several
                // groups may be returned.
                this.SelectedItems.AddRange(this._dataListView.SelectedItems);
            }

            base.OnClosing(e);
        }
        #endregion

        #region Event Methods
        private void DlvCrossSellingGruppe_DoubleClick(object sender, System.EventArgs e)
        {
            // DialogResult is set before Close so that OnClosing sees OK and copies the selection.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void TbSuche_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Return confirms only while a row is selected; otherwise the key is ignored.
            if (e.KeyCode == Keys.Return && this._dataListView.SelectedItem != null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region Contracts
        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            this.dhHeader.Description = ArtikeldetailsTabSonstiges.Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Header_Beschreibung;
            this.dhHeader.HelpText = ArtikeldetailsTabSonstiges.Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Header_Doku;
            this.dhHeader.Text = ArtikeldetailsTabSonstiges.Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Header_Titel;
            this.dlvCrossSellingGruppe.EmptyListMessage = ArtikeldetailsTabSonstiges.Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Tabelle_Wasserzeichen_WennLeer;
            this.Text = ArtikeldetailsTabSonstiges.Sonstiges_CrossSellingGruppen_HinzufuegenDialog_Titel;
        }
        #endregion
    }
}
