/*
 * Sets up a form for creating or editing a supplier order or price inquiry. Static factory methods
 * build the form and may lock it, InitForm fills its combo boxes, list-view columns and colour
 * rules, and a change flag tells closing whether to ask before discarding edits. HasChanged
 * combines the order's own IsDirty state with a local flag that OnChange sets. TrackChanges
 * attaches OnChange to text, check and combo boxes, and UnTrackChanges detaches it when the form
 * closes. Static helpers keep a row's quantity and its packaging-unit count in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Beschaffung.Resources;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using mellaRel.StructsAndEnums;
using CYLATRO.Wawi.Contracts;
using MessageBoxButton = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxButton;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;
using Vorlagensets = CYLATRO.Ausgabe.Vorlagensets;


namespace melveFen.Forms.Beschaffung
{
    public partial class LieferantenBestellungManuellEx : cylatroForm, ILocalizable
    {
        /// <summary>
        /// Shared handler for every tracked control. It sets only the local flag; the order's
        /// IsDirty state reaches HasChanged separately.
        /// </summary>
        private void OnChange(object sender, EventArgs e)
        {
            HasChanged = true;
        }

        private void TrackChanges()
        {
            // Only TextBox, CheckBox and ComboBox instances get a handler; any other control type
            // in the returned collection is ignored.
            var allControls = GetAllControls(this);
            foreach (var cControl in allControls)
            {
                if (cControl is TextBox)
                {
                    ((TextBox)cControl).TextChanged += OnChange;
                }
                else if (cControl is CheckBox)
                {
                    ((CheckBox)cControl).CheckedChanged += OnChange;
                }
                else if (cControl is ComboBox)
                {
                    ((ComboBox)cControl).SelectedIndexChanged += OnChange;
                }
            }
        }
        /// <summary>
        /// Mirrors TrackChanges with the same type checks, so every handler it added is removed. In
        /// .NET, removing a delegate that was never attached does nothing, so calling this without
        /// TrackChanges first is harmless.
        /// </summary>
        private void UnTrackChanges()
        {
            var allControls = GetAllControls(this);
            foreach (var cControl in allControls)
            {
                if (cControl is TextBox)
                {
                    ((TextBox)cControl).TextChanged -= OnChange;
                }
                else if (cControl is CheckBox)
                {
                    ((CheckBox)cControl).CheckedChanged -= OnChange;
                }
                else if (cControl is ComboBox)
                {
                    ((ComboBox)cControl).SelectedIndexChanged -= OnChange;
                }
            }
        }

        private void InitializeMailAnComboBox()
        {
            // Fills the recipient list for the order's current supplier, so it must run after
            // oLieferantenBestellung is set.
            cmbMailAn.Init(ComboBoxDataSet.ComboBoxSelect.LieferantenBestellungMailAn, false, null, "21", null, false, [oLieferantenBestellung.Lieferant]);
            // An empty recipient list leaves the combo disabled, so the user cannot open an empty
            // list.
            cmbMailAn.Enabled = cmbMailAn.Items.Count > 0;
        }

        /// <summary>
        /// Built on first read and cached in _excludedControls, so later reads return the same
        /// array of control names.
        /// </summary>
        private string[] _excludedLockControls => _excludedControls ?? (_excludedControls = [tbInternerKommentar.Name, btnBestellen.Name, btnAbbrechen.Name, lvBestellPos.Name, txtFremdbelegnummer.Name]);

        /// <summary>
        /// Requires a selected item. With none, the cast yields null and reading ValueObject
        /// throws.
        /// </summary>
        private cylatroLieferant oSelectedLieferant => ((cylatroLieferant)((cylatroComboBoxFilterItem)cbLieferant.SelectedItem).ValueObject);

        /// <summary>
        /// Backed directly by cmbFormular's data source, so the getter returns whatever list was
        /// last assigned through the setter.
        /// </summary>
        private IList<Vorlagensets.IVorlagenset> Vorlagensets
        {
            get => (IList<Vorlagensets.IVorlagenset>)cmbFormular.DataSource;
            set
            {
                cmbFormular.DataSource = value;
                cmbFormular.DisplayMember = "Name";

                // The chained assignment gives the result of Any() to all five Enabled properties
                // and then tests its negation. With an empty template list, all output options are
                // disabled and the email, print and fax boxes are also unchecked. This overwrites
                // cmbMailAn.Enabled, so any later recount of its items must run after this setter.
                if (!(cbEmail.Enabled = cbDruck.Enabled = cbFax.Enabled = cmbMailAn.Enabled = cmbFormular.Enabled = value.Any()))
                {
                    cbEmail.Checked = cbDruck.Checked = cbFax.Checked = false;
                }
            }
        }
        /// <summary>
        /// Returns null when no template is selected, because casting a null SelectedItem yields
        /// null.
        /// </summary>
        private Vorlagensets.IVorlagenset Vorlagenset => (Vorlagensets.IVorlagenset)cmbFormular.SelectedItem;

        /// <summary>
        /// Hidden from designer serialization, so the designer never writes an initial value for
        /// this runtime state.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasChanged
        {
            // True if either the order object reports unsaved changes or a tracked control
            // changed. Setting false clears only the local flag, so HasChanged can still read true
            // when the order is dirty.
            get => oLieferantenBestellung.IsDirty || _hasChanged;
            protected set => _hasChanged = value;
        }

        /// <summary>
        /// Builds an edit form for an existing order. Unless the user holds the protected-order
        /// right or the order is a duplicate, it locks the form for committed, confirmed or
        /// advanced e-shop orders.
        /// </summary>
        public static LieferantenBestellungManuellEx CreateEditInstance(cylatroLieferantenbestellung lieferantenBestellung, bool dupliziert = false)
        {
             if (lieferantenBestellung == null)
             {
                 throw new ArgumentNullException(nameof(lieferantenBestellung));
             }

             LieferantenBestellungManuellEx oForm = new LieferantenBestellungManuellEx(lieferantenBestellung, dupliziert);
             // The single | evaluates both operands, so the rights check runs even for duplicates.
             // When either is true, the status-based locking below is skipped entirely.
             if (Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.LieferantenBestellungGeschuetzt) | dupliziert)
             {
                 oForm.HasChanged = false;
                 return oForm;
             }

            // Orders already committed or confirmed open read-only.
            if (lieferantenBestellung.nStatus == cylatroLieferantenbestellung.Status.Committed
                 || lieferantenBestellung.nStatus == cylatroLieferantenbestellung.Status.Confirmed)
            {
                oForm.SetReadonly(true);
            }

            // For e-shop suppliers, any status whose numeric value is 5 or higher also opens
            // read-only. For example, status 5 locks the form and status 4 does not.
            if (lieferantenBestellung.Lieferant.nType == cylatroLieferant.SupplierType.EShop && (int)lieferantenBestellung.nStatus >= 5)
            {
                oForm.SetReadonly(true);
            }

            // Resets the local flag so a freshly opened form is not treated as locally edited.
            oForm.HasChanged = false;
            return oForm;
        }
        /// <summary>
        /// Both creation factories differ only in the boolean passed to the constructor; this one
        /// passes false and the price-inquiry factory passes true.
        /// </summary>
        public static LieferantenBestellungManuellEx CreateOrderInstance(cylatroLieferant lieferant)
        {
            return new LieferantenBestellungManuellEx(lieferant, false);
        }
        public static LieferantenBestellungManuellEx CreatePriceInquiryInstance(cylatroLieferant lieferant)
        {
            return new LieferantenBestellungManuellEx(lieferant, true);
        }

        /// <summary>
        /// Disabling a container in WinForms also disables its child controls, so these containers
        /// cover most inputs. Passing false enables every listed control, including cbFreigabe and
        /// btnBestellen, which overrides the Enabled state InitForm gave cbFreigabe from rights and
        /// options.
        /// </summary>
        public void SetReadonly(bool value)
        {
            tableLayoutPanel3.Enabled = !value;
            gbBestellNummer.Enabled = !value;
            gbFremdbelegnummer.Enabled = !value;
            gbStatus.Enabled = !value;
            lvBestellPos.Enabled = !value;
            tableLayoutPanel12.Enabled = !value;
            tableLayoutPanel2.Enabled = !value;
            tableLayoutPanel1.Enabled = !value;
            gbAusgabe.Enabled = !value;
            gbLieferdetails.Enabled = !value;
            cbFreigabe.Enabled = !value;
            btnBestellen.Enabled = !value;
        }
        
        
        /// <summary>
        /// A missing or non-positive nVPEMenge reads as 0, so such rows do not count as
        /// packaging-unit rows.
        /// </summary>
        private static bool IsVpe(cylatroObject oObject)
        {
            return oObject.GetDecimalOrDefault("nVPEMenge", 0M) > 0M;
        }

        /// <summary>
        /// Returns the pack size or 1. For example, nVPEMenge 12 gives 12, while 0 or a missing
        /// value gives 1, so dividing by the result never divides by zero.
        /// </summary>
        private static decimal GetVpeMenge(cylatroObject oObject)
        {
            var vpeMenge = oObject.GetDecimalOrDefault("nVPEMenge", 0.0M);
            return IsVpe(oObject) && vpeMenge > 0.0M ? vpeMenge : 1.0M;
        }

        /// <summary>
        /// Sets fMenge and, for packaging-unit rows, the number of packs. For example, quantity 24
        /// with pack size 12 stores 2 in nVPEMengeAnhandArtikel, and quantity 30 stores 2.5, since
        /// the division is decimal.
        /// </summary>
        private static void SetMenge(cylatroObject oObject, decimal menge)
        {
            oObject.GetDecimalOrDefault("fMenge", 0.0M);
            if (IsVpe(oObject))
            {
                // The pack-count member may not exist on the object, so it is added as a virtual
                // property before the first write.
                if (!oObject.memberExists("nVPEMengeAnhandArtikel"))
                {
                    oObject.AddVirtualProperty("nVPEMengeAnhandArtikel", 0.0M);
                }
                oObject.SetValue("nVPEMengeAnhandArtikel", menge / GetVpeMenge(oObject));
            }
            oObject.SetValue("fMenge", menge);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Asks only when the dialog is not being confirmed and there are changes. Confirming
            // with OK never prompts.
            if ((DialogResult != DialogResult.OK) && HasChanged)
            {
                // If no message service is set, oResult is null, which is not Cancel, so the form
                // closes without asking.
                var oResult = _messageWindowService?.ShowMessage(LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Closing_Title, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_MessageBox_Closing_Caption, MessageBoxButton.YesNoCancel, MessageBoxIcon.Question, false);
                // Only Cancel keeps the form open; Yes and No both let the close continue.
                if (oResult == CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Workflows run only on a confirmed close, and before the base handler raises
            // FormClosing to subscribers.
            if (DialogResult == DialogResult.OK)
            {
                executeWorkflows();
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Detaches the change handlers that TrackChanges attached before the base close logic
            // runs.
            UnTrackChanges();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Scans the supplier combo linearly, comparing each item's string Value with the order's
        /// supplier key as text. It returns false for an empty list.
        /// </summary>
        private bool LieferantIsAssigned(cylatroLieferantenbestellung lieferantenBestellung)
        {
            foreach (var lieferant in cbLieferant.Items)
            {
                if (((cylatroComboBoxFilterItem)lieferant).Value == lieferantenBestellung.kLieferant.ToString())
                {
                    return true;
                }
            }
            return false;
        }

        private void saveInitialMengen(cylatroLieferantenbestellungposList source)
        {
            // Clearing first means the dictionary reflects only the given list. If a key appears
            // twice, the first position's quantity is kept.
            _initialMengen.Clear();
            foreach (cylatroLieferantenbestellungpos oLieferantenbestellungpos in source)
            {
                if (!this._initialMengen.ContainsKey(oLieferantenbestellungpos.kLieferantenBestellungPos))
                {
                    this._initialMengen.Add(oLieferantenbestellungpos.kLieferantenBestellungPos, oLieferantenbestellungpos.fMenge);
                }
            }
        }

        /// <summary>
        /// Configures all controls for either an order or a price inquiry, depending on
        /// bPreisanfrage. It ends by clearing the local change flag.
        /// </summary>
        private void InitForm(cylatroLieferant oLieferant = null)
        {
            // Assigning through the Vorlagensets setter also enables or disables the output
            // options, depending on whether any template of the chosen type exists.
            Vorlagensets = CYLATRO.Ausgabe.Vorlagensets.VorlagensetRepository.ReadOnlyInstance.FindByVorlagensettyp(bPreisanfrage
                    ? CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp.Lieferantenpreisanfrage
                    : CYLATRO.Ausgabe.Vorlagensets.Vorlagensettyp.Lieferantenbestellung).ToList();
            dialogHeader1.HotlinkUrl = "http://guide.example/index.php?title=Kategorie:Wawi:Bestellverwaltung:Einleitung#Ordner:_Bestellungen_details";
            // Each country combo gets its own BindingSource. If they shared one, WinForms would
            // share the current position, and selecting a country in one combo would change the
            // other.
            var bindingSource = new BindingSource { DataSource = cylatroLandList.FindAll() };
            cmbLieferland.DataSource = bindingSource;
            cmbLieferland.DisplayMember = "cName";
            cmbLieferland.ValueMember = "cIso";
            bindingSource = new BindingSource { DataSource = cylatroLandList.FindAll() };
            cmbLand.DataSource = bindingSource;
            cmbLand.DisplayMember = "cName";
            cmbLand.ValueMember = "cIso";
            cbLieferant.Init(ComboBoxDataSet.ComboBoxSelect.Lieferanten);
            cbLieferant.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbLieferant.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            // The handler is attached before Init, so any selection change Init makes already
            // reaches it.
            cbWarenLager.SelectedIndexChanged += cbWarenLager_SelectedIndexChanged;
            cbWarenLager.Init(ComboBoxDataSet.ComboBoxSelect.WarenLager, false, null, "21", null, false, [0]);
            rbLager.Checked = true;
            
            // The warehouse is preset only when a supplier was passed in; edit and duplicate paths
            // without one keep the default selection.
            if (oLieferant != null)
            {
                CbWarenlagerVorbelegen(oLieferant);
            }

            cbFirma.Init(ComboBoxDataSet.ComboBoxSelect.Firma);
            tsmiOpenArtikel.Enabled = Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Purchase_EditItems);
            // The default delivery date is 14 days after the current local time.
            dtpLieferdatum.Value = DateTime.Now.AddDays(14);
            tbStatus.Text = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Wird_Noch_Erstellt;
            tbEigeneBestellnummer.Text = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_TextBox_Wird_Beim_Speichern_Erstellt;
            // Reads the selected supplier, so a supplier must already be selected here. A
            // free-shipping threshold of 150 is shown as 150.00 in the current culture's number
            // format; 0 or less shows a dash.
            lblVersandfreiAb.Text = string.Format(LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_Label_Versandfrei_Ab_Preis, oSelectedLieferant.fVersandfreiAb > 0 ? oSelectedLieferant.fVersandfreiAb.ToString("N2") : "-");
            // When release is required, the release box is enabled only for users holding the
            // release right. Otherwise it is checked and locked, so every order counts as
            // released.
            if (GlobalOptions.LieferantenbestellungFreigeben)
            {
                cbFreigabe.Enabled = Rechte.Instance.CheckRecht(CYLATRO.Data.Contracts.TransferObjects.Authorization.BenutzerRecht.Purchase_ReleaseInquiry);
            }
            else
            {
                cbFreigabe.Checked = true;
                cbFreigabe.Enabled = false;
            }
            WindowState = FormWindowState.Maximized;
            oToolTip.IsBalloon = true;
            oToolTip.ShowAlways = true;
            oToolTip.ToolTipIcon = ToolTipIcon.Info;
            oToolTip.ToolTipTitle = Text;
            oToolTip.UseAnimation = true;
            oToolTip.UseFading = true;
            

            // The colour rules below are created with this same list-view ID.
            lvBestellPos.ListViewID = 45;
            lvBestellPos.SettingsColumnAvailable = SettingsColumn.Available;
            lvBestellPos.cylatroAfterColumnClick += new cylatroAfterColumnClickEventHandler(this.lvBestellPos_cylatroAfterColumnClick);

            #region Header
            // Each header binds to the position property named in Member. PropertyType,
            // RoundHeader and RoundAnzahlStellen set the value type and shown decimals: 2 for VAT,
            // 4 for quantities and prices. The columns are added in list order, not in order of
            // their numeric IDs.
            List<cylatroListViewExHeader> oHeaderList = new();

            var header1 = new cylatroListViewExHeader(1, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_ArtNr, "");
            header1.Member = "cArtNr";
            oHeaderList.Add(header1);

            var header2 = new cylatroListViewExHeader(2, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Lief_ArtNr, "");
            header2.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextString;
            header2.Member = "cLieferantenArtNr";
            oHeaderList.Add(header2);

            var header3 = new cylatroListViewExHeader(3, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Name, "");
            header3.Member = "cName";
            oHeaderList.Add(header3);

            var header4 = new cylatroListViewExHeader(4, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_MwSt_In_Prozent, "");
            header4.Member = "fUST";
            header4.PropertyType = typeof(double);
            header4.RoundHeader = true;
            header4.RoundAnzahlStellen = 2;
            header4.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextString;
            oHeaderList.Add(header4);

            var header5 = new cylatroListViewExHeader(5, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Menge, "");
            header5.Member = "fMenge";
            header5.PropertyType = typeof(double);
            header5.RoundHeader = true;
            header5.RoundAnzahlStellen = 4;
            header5.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextString;
            oHeaderList.Add(header5);

            // Columns for confirmed values use IDs 15 to 18 but sit next to the columns they
            // relate to.
            var headerNoPosition1 = new cylatroListViewExHeader(15, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Bestaetigte_Menge, "");
            headerNoPosition1.Member = "fBestaetigteMengeAnzeige";
            headerNoPosition1.PropertyType = typeof(double);
            headerNoPosition1.RoundHeader = true;
            headerNoPosition1.RoundAnzahlStellen = 4;
            headerNoPosition1.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextString;
            oHeaderList.Add(headerNoPosition1);

            var header6 = new cylatroListViewExHeader(6, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Bereits_Geliefert, "");
            header6.Member = "fMengeGeliefert";
            header6.PropertyType = typeof(double);
            header6.RoundHeader = true;
            header6.RoundAnzahlStellen = 4;
            oHeaderList.Add(header6);

            var header7 = new cylatroListViewExHeader(7, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_EK_Netto, "");
            header7.Member = "fEKNetto";
            header7.PropertyType = typeof(double);
            header7.RoundHeader = true;
            header7.RoundAnzahlStellen = 4;
            header7.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextString;
            oHeaderList.Add(header7);

            var headerNoPosition2 = new cylatroListViewExHeader(16, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Bestaetigter_Preis, "");
            headerNoPosition2.Member = "fBestaetigterPreisAnzeige";
            headerNoPosition2.PropertyType = typeof(double);
            headerNoPosition2.RoundHeader = true;
            headerNoPosition2.RoundAnzahlStellen = 4;
            headerNoPosition2.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextString;
            oHeaderList.Add(headerNoPosition2);

            var header8 = new cylatroListViewExHeader(8, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_EK_Netto_Gesamt, "");
            header8.Member = "fEKGesamt";
            header8.PropertyType = typeof(double);
            header8.RoundHeader = true;
            header8.RoundAnzahlStellen = 4;
            oHeaderList.Add(header8);

            var header9 = new cylatroListViewExHeader(9, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Hinweis, "");
            header9.Member = "cHinweis";
            header9.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextStringMultiLine;
            oHeaderList.Add(header9);

            // This header alone passes a field name as its fourth argument; all others pass an
            // empty string.
            var header10 = new cylatroListViewExHeader(10, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Lieferdatum, "dLieferdatum");
            header10.Member = "dLieferdatum";
            header10.DateFormat = cylatroListViewExHeader.DateTimeFormat.FullDateShortTimeFormat;
            header10.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextDateString;
            oHeaderList.Add(header10);

            var headerNoPosition3 = new cylatroListViewExHeader(17, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Bestaetigtes_Lieferdatum, "");
            headerNoPosition3.Member = "dBestaetigtesLieferdatum";
            headerNoPosition3.DateFormat = cylatroListViewExHeader.DateTimeFormat.FullDateShortTimeFormat;
            headerNoPosition3.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextDateString;
            oHeaderList.Add(headerNoPosition3);

            var header12 = new cylatroListViewExHeader(12, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Zuordnung, "");
            // The assignment column is hidden by default.
            header12.StdVisible = false;
            header12.Member = "cZuordnung";
            oHeaderList.Add(header12);

            var header13 = new cylatroListViewExHeader(13, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_VPE, "");
            header13.Member = "cVPEEinheit";
            oHeaderList.Add(header13);

            var header14 = new cylatroListViewExHeader(14, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_VPE_Menge, "");
            header14.Member = "nVPEMengeAnhandArtikel";
            header14.PropertyType = typeof(int);
            header14.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextString;
            oHeaderList.Add(header14);

            // Shows the integer in nAktiv2 through a combo box, mapping 1 and 0 to the yes and no
            // labels.
            var headerNoPosition4 = new cylatroListViewExHeader(18, 0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Position_Bestaetigt, "");
            headerNoPosition4.Member = "nAktiv2";
            headerNoPosition4.PropertyType = typeof(int);
            headerNoPosition4.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox;
            headerNoPosition4.ValueMappings.pushValue(1, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Position_Bestaetigt_Ja);
            headerNoPosition4.ValueMappings.pushValue(0, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExHeader_Position_Bestaetigt_Nein);
            oHeaderList.Add(headerNoPosition4);

            lvBestellPos.setListViewHeader(oHeaderList);
            #endregion

            List<cylatroListViewExColor> oColorList = new List<cylatroListViewExColor>();

            // The expression yields 0 when nLagerAktiv is below 1, and that value selects the
            // yellow sub-colour for items without stock tracking.
            var color1 = new cylatroListViewExColor(1,1, lvBestellPos.ListViewID, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExSubColorObject_Artikel_Arbeitet_Nicht_Mit_Lagerbestand, "", "IIF(nLagerAktiv < 1, 0, 1)");
            color1.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.Yellow, "0", LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewExSubColorObject_Artikel_Arbeitet_Nicht_Mit_Lagerbestand));
            oColorList.Add(color1);

            // Compares delivered and ordered quantity. With fMenge 10, delivered 4 gives 1 (light
            // yellow), 10 gives 2 (light green) and 12 gives 3 (orange). Delivered 0 gives 0 and
            // no colour, unless fMenge is also 0, which counts as equal and gives 2.
            var color2 = new cylatroListViewExColor(2, 6, lvBestellPos.ListViewID, LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewEx_Color_Bereits_Geliefert_Name, "", "IIF(fMengeGeliefert > 0 AND fMengeGeliefert < fMenge, 1, IIF(fMengeGeliefert = fMenge, 2, IIF(fMengeGeliefert > fMenge, 3, 0)))");
            color2.lSubColors.Add(new cylatroListViewExSubColorObject(1, Color.LightYellow, "1", LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewEx_Color_Bereits_Geliefert_SubColor_Teilweise_geliefert_Beschreibung));
            color2.lSubColors.Add(new cylatroListViewExSubColorObject(2, Color.LightGreen, "2", LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewEx_Color_Bereits_Geliefert_SubColor_Vollstaendig_geliefert_Beschreibung));
            color2.lSubColors.Add(new cylatroListViewExSubColorObject(3, Color.Orange, "3", LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_ListViewEx_Color_Bereits_Geliefert_SubColor_Zu_viel_geliefert_Beschreibung));
            oColorList.Add(color2);

            lvBestellPos.setListViewColors(oColorList);
            #region BestellPos
            tsiDelete.Click += new EventHandler(genericDelete_Click);
            tsiUp.Click += new EventHandler(genericUp_Click);
            // The move-down menu item reuses the handler of the down button.
            tsiDown.Click += new EventHandler(btnDown_Click);
            #endregion

            // Price inquiries cannot be delivered to a customer and cannot be released, so the
            // customer address inputs and the release box are locked.
            if (bPreisanfrage)
            {
                rbKunde.Enabled = false;
                tbKunde.ReadOnly = true;
                btnKundeNeu.Enabled = false;
                LockControls(gbKundeLieferAdresse);
                gbStatus.Text = LieferantenBestellungManuellExResources.LieferantenBestellungManuellEx_GroupBox_Status_Der_Preisanfrage;
                cbFreigabe.Checked = false;
                cbFreigabe.Enabled = false;
            }

            // Recomputes the recipient combo after the Vorlagensets setter, so its Enabled state
            // finally depends on whether it has items.
            cmbMailAn.Enabled = cmbMailAn.Items.Count > 0;
            cmbMailAn.SelectedIndexChanged += new EventHandler(cmbMailAn_SelectedIndexChanged);

            // Clears any flag set during setup, so only later edits count as changes.
            HasChanged = false;
        }
    }
}
