/*
 * Edits the GLS delivery options of a shipping configuration. Private properties wrap the state of
 * single controls, and a SimpleObjectBinder pairs each of them with a property of a
 * GlsShippingConfigurationViewModel. Assigning DataSource fills both combo boxes, registers every
 * binding and only then hands the view model to the binder. ValidateVm checks only the sections
 * the user has switched on. Each "..." button opens a template editor, writes the result into its
 * text box and pushes that one property to the view model by hand. The constructor sets the
 * localized texts and hint tooltips before any data arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.GLS.Enums;
using melveFen.Classes.Templates.TemplateEditor;
using talteNor.Binding;
using melveFen.Forms.Binder;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.GLS
{
    public partial class GlsDeliveryOptionsSettingsControl : ShippingConfigurationControlBase, ILocalizable
    {
        #region binder

        /// <summary>
        /// Der Binder ist das vermittelnde Element zwischen dem UI und dem viewmodel
        /// </summary>
        private readonly SimpleObjectBinder<GlsShippingConfigurationViewModel> _binder;

        #endregion binder

        /// <summary>
        /// InitializeComponent must run first, because every later step touches controls that it
        /// creates.
        /// </summary>
        public GlsDeliveryOptionsSettingsControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // The binder gets this control and the error provider, and is created only when
                // DesignMode is false. Otherwise _binder stays null, so GlsDataSource, the
                // bindings and the template handlers all depend on this branch having run.
                _binder = new SimpleObjectBinder<GlsShippingConfigurationViewModel>(this, errorProvider1);
            }
            // Setz(t)en der Übersetzungen ggf. vor Belegung der Steuerelemente mit Werten um 
            // UserDaten zu überschreiben bzw. spätere Übersetzungsaktualisierungen zu ermöglichen.
            InitializeLocalizations();

            // Each tooltip is attached to an info picture, not to the check box it explains.
            // Hovering the icon shows a text taken from the shipping resources.
            SetTimeDefiniteServiceToolTip(ttTimeDefiniteService, imgTimeDefiniteServiceHint);
            SetSaturdayServiceToolTip(ttSaturdayService, imgSaturdayServiceHint);
            SetFlexDeliveryHintToolTip(ttFlexDelivery, imgFlexDeliveryHint);
        }

        #region Implementation of IShippingConfigurationControl

        /// <inheritdoc cref="ShippingConfigurationControlBase.DataSource" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            // Returns whatever view model the binder currently holds, typed through the base
            // class.
            get => GlsDataSource;
            set
            {
                // Any value that is not a GlsShippingConfigurationViewModel fails this pattern. A
                // null also fails it, and then value.GetType() throws a NullReferenceException
                // before the InvalidCastException message can be built.
                if (value is not GlsShippingConfigurationViewModel dataSource)
                {
                    throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => GlsDataSource)}' konvertiert werden");
                }

                // Goes through the private setter, so every assignment also re-fills the combo
                // boxes and re-registers the bindings.
                GlsDataSource = dataSource;
            }
        }

        /// <summary>
        /// The only public wrapper over a check box. It is hidden from designer serialization so
        /// the designer never writes a value for it, and it is bound to EnclosedReturnEnabled.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnclosedReturn
        {
            get => cbEnclosedReturn.Checked;
            set => cbEnclosedReturn.Checked = value;
        }
        #endregion

        #region vm fields

        #region UseShopDelivery (bool)

        /// <summary>
        /// The check state of the CheckGroupBox caption decides whether the shop section counts as
        /// switched on. ValidateVm reads it from here.
        /// </summary>
        private bool UseShopDelivery
        {
            get => gbUseShopDelivery.Checked;
            set => gbUseShopDelivery.Checked = value;
        }

        #endregion UseShopDelivery (bool)

        #region AutoSelectShop (bool)

        private bool AutoSelectShop
        {
            get => cbAutoSelectShop.Checked;
            // Setting true checks the box and disables the shop id text box and its button.
            // Setting false enables them again. Only this setter changes their Enabled state; a
            // plain click on the check box does not run this code.
            set
            {
                cbAutoSelectShop.Checked = value;
                tbShopId.Enabled = !value;
                btnShopId.Enabled = !value;
            }
        }

        #endregion AutoSelectShop (bool)

        #region ShopId (string)

        private string ShopId
        {
            get => tbShopId.Text;
            set => tbShopId.Text = value;
        }

        #endregion ShopId (string)

        #region UsePlaceOfDeposit (bool)

        private bool UsePlaceOfDeposit
        {
            get => gbUsePlaceOfDeposit.Checked;
            set => gbUsePlaceOfDeposit.Checked = value;
        }

        #endregion UsePlaceOfDeposit (bool)

        #region PlaceOfDepositDescription (string)

        private string PlaceOfDepositDescription
        {
            get => tbDepositDescription.Text;
            set => tbDepositDescription.Text = value;
        }

        #endregion PlaceOfDepositDescription (string)

        #region PlaceOfDepositContact (string)

        private string PlaceOfDepositContact
        {
            get => tbDepositContact.Text;
            set => tbDepositContact.Text = value;
        }

        #endregion PlaceOfDepositContact (string)

        #region PlaceOfDepositPhone (string)

        private string PlaceOfDepositPhone
        {
            get => tbDepositPhone.Text;
            set => tbDepositPhone.Text = value;
        }

        #endregion PlaceOfDepositPhone (string)

        #region LimitedQuantityWeight (string)

        private string LimitedQuantityWeight
        {
            get => tbLimitedQuantityWeight.Text;
            set => tbLimitedQuantityWeight.Text = value;
        }

        #endregion LimitedQuantityWeight (string)

        #region UseSignatureService (bool)

        private bool UseSignatureService
        {
            get => cbSignatureService.Checked;
            set => cbSignatureService.Checked = value;
        }

        #endregion UseSignatureService (bool)

        #region UseGuaranteed24Delivery (bool)

        private bool UseGuaranteed24Delivery
        {
            get => cbGuaranteed24.Checked;
            set => cbGuaranteed24.Checked = value;
        }

        #endregion UseGuaranteed24Delivery (bool)

        #region UseFlexDelivery (bool)

        private bool UseFlexDelivery
        {
            get => cbFlexDelivery.Checked;
            set => cbFlexDelivery.Checked = value;
        }

        #endregion UseFlexDelivery (bool)

        #region AddonLiability (bool)

        private bool AddonLiability
        {
            get => cbAddonLiability.Checked;
            set => cbAddonLiability.Checked = value;
        }

        #endregion AddonLiability (bool)

        #region GlsDataSource (GlsShippingConfigurationViewModel)

        /// <summary>
        /// The getter reads straight from _binder, so it must not be used before a view model has
        /// been assigned.
        /// </summary>
        private GlsShippingConfigurationViewModel GlsDataSource
        {
            get => _binder.DataSource;
            set
            {
                // The combo boxes need their item lists before the binder pushes values. The
                // setters of ExpressParcelTimeDefiniteService and ExpressParcelSaturdayService
                // cast the combo DataSource to IEnumerable<EnumValue>, and FirstOrDefault on a
                // null DataSource throws ArgumentNullException.
                InitializeComboBoxBindings();

                // Bindings are registered before the view model is set, so they are already in
                // place when the binder receives the object.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        #endregion GlsDataSource (GlsShippingConfigurationViewModel)

        #region UseIdentPin (bool)

        private bool UseIdentPin
        {
            get => gbUseIdentPin.Checked;
            set =>gbUseIdentPin.Checked = value;
        }

        #endregion UseIdentPin (bool)

        #region UseExpressParcel (bool)

        private bool UseExpressParcel
        {
            get => gbExpressParcel.Checked;
            set => gbExpressParcel.Checked = value;
        }

        #endregion UseExpressParcel (bool)

        #region UseLimitedQuantity (bool)

        private bool UseLimitedQuantity
        {
            get => gbUseLimitedQuantity.Checked;
            set => gbUseLimitedQuantity.Checked = value;
        }

        #endregion UseLimitedQuantity (bool)

        #region UseExpressParcelTimeDefiniteService (bool)

        private bool UseExpressParcelTimeDefiniteService
        {
            get => cbTimeDefiniteService.Checked;
            set => cbTimeDefiniteService.Checked = value;
        }

        #endregion UseExpressParcelTimeDefiniteService (bool)
        #region ExpressParcelTimeDefiniteService (GlsDeliveryTime)

        private GlsDeliveryTime ExpressParcelTimeDefiniteService
        {
            get
            {
                // With no selection this returns GlsDeliveryTime.None instead of failing on a
                // cast. The read uses EnumValue.Value, while the setter below compares
                // EnumValue.EnumInstance.
                if (cobTimeDefiniteService.SelectedValue != null)
                {
                    var selectedItem = (EnumValue)cobTimeDefiniteService.SelectedItem;
                    if (selectedItem != null)
                    {
                        return (GlsDeliveryTime)selectedItem.Value;
                    }
                }

                return GlsDeliveryTime.None;
            }
            set
            {
                // Looks for the list entry whose EnumInstance equals the requested value.
                var selectedItem = ((IEnumerable<EnumValue>)cobTimeDefiniteService.DataSource).FirstOrDefault(a => (GlsDeliveryTime)a.EnumInstance == value);
                if (selectedItem != null)
                {
                    cobTimeDefiniteService.SelectedItem = selectedItem;
                }
                else
                {
                    // If no entry matches, the first list entry is selected rather than leaving
                    // the box empty. For example, a stored value that is not in the list from
                    // EnumReader shows entry 0.
                    cobTimeDefiniteService.SelectedIndex = 0;
                }
            }
        }

        #endregion ExpressParcelTimeDefiniteService (GlsDeliveryTime)

        #region UseExpressParcelSaturdayService (bool)

        private bool UseExpressParcelSaturdayService
        {
            get => cbSaturdayService.Checked;
            set => cbSaturdayService.Checked = value;
        }

        #endregion UseExpressParcelSaturdayService (bool)
        #region ExpressParcelSaturdayService (GlsSaturdayDeliveryTime)

        private GlsSaturdayDeliveryTime ExpressParcelSaturdayService
        {
            get
            {
                // Same pattern as the time-definite getter: GlsSaturdayDeliveryTime.None is
                // returned when nothing is selected.
                if (cobSaturdayService.SelectedValue != null)
                {
                    var selectedItem = (EnumValue)cobSaturdayService.SelectedItem;
                    if (selectedItem != null)
                    {
                        return (GlsSaturdayDeliveryTime)selectedItem.Value;
                    }
                }

                return GlsSaturdayDeliveryTime.None;
            }
            set
            {
                // Matches on EnumInstance and falls back to index 0 when no entry has the
                // requested value.
                var selectedItem = ((IEnumerable<EnumValue>)cobSaturdayService.DataSource).FirstOrDefault(a => (GlsSaturdayDeliveryTime)a.EnumInstance == value);
                if (selectedItem != null)
                {
                    cobSaturdayService.SelectedItem = selectedItem;
                }
                else
                {
                    cobSaturdayService.SelectedIndex = 0;
                }
            }
        }

        #endregion ExpressParcelSaturdayService (GlsSaturdayDeliveryTime)

        #region IdentPin (string)

        private string IdentPin
        {
            get => tbIdentPin.Text;
            set => tbIdentPin.Text = value;
        }

        #endregion IdentPin (string)

        #region IdentDateOfBirth (string)

        private string IdentDateOfBirth
        {
            get => tbIdentBirthday.Text;
            set => tbIdentBirthday.Text= value;
        }

        #endregion IdentDateOfBirth (string)

        #endregion

        #region Overrides of ShippingConfigurationControlBase

        /// <inheritdoc cref="ShippingConfigurationControlBase.ValidateVm()"/>
        public override bool ValidateVm()
        {
            // Results are collected in a list so that every enabled check runs and marks its own
            // control, instead of stopping at the first failure. The base result is added first.
            var valid = new List<bool>
            {
                base.ValidateVm()
            };

            // The shop id is checked only when shop delivery is on and automatic shop selection is
            // off, matching the state in which the AutoSelectShop setter leaves the text box
            // enabled.
            if (UseShopDelivery && !AutoSelectShop)
            {
                valid.Add(SetError(tbShopId, GlsDataSource.ValidateProperty(() => GlsDataSource.ShopId)));
            }

            // All three deposit fields are validated together whenever the deposit group is
            // checked.
            if (UsePlaceOfDeposit)
            {
                valid.Add(SetError(tbDepositDescription, GlsDataSource.ValidateProperty(() => GlsDataSource.DepositDescription)));
                valid.Add(SetError(tbDepositContact, GlsDataSource.ValidateProperty(() => GlsDataSource.DepositContact)));
                valid.Add(SetError(tbDepositPhone, GlsDataSource.ValidateProperty(() => GlsDataSource.DepositPhone)));
            }

            // Only the PIN is validated here; the birth date field has no check in this method.
            if (UseIdentPin)
            {
                valid.Add(SetError(tbIdentPin, GlsDataSource.ValidateProperty(() => GlsDataSource.IdentPin)));
            }

            if (UseLimitedQuantity)
            {
                // For the weight, an error message is shown only when validation returns a
                // non-empty text. The advice text is appended after one space, giving "<message>
                // <advice>".
                var weightValidateResult = GlsDataSource.ValidateProperty(() => GlsDataSource.LimitedQuantityWeight);
                if (!string.IsNullOrEmpty(weightValidateResult))
                {
                    valid.Add(SetError(tbLimitedQuantityWeight, $"{weightValidateResult} {CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_UseLimitedQuantity_NotSet_Advice_Text}"));
                }
            }

            // Returns true only if every entry is true. For example, [true, false] from the base
            // check and a failing shop id gives false.
            return valid.TrueForAll(a => a);
        }

        #endregion

        #region ComboboxBindings

        private void InitializeComboBoxBindings()
        {
            // EnumReader builds the item lists from the two delivery time enums. Each assignment
            // replaces the previous list.
            cobTimeDefiniteService.DataSource = EnumReader.GetValues<GlsDeliveryTime>();
            cobSaturdayService.DataSource = EnumReader.GetValues<GlsSaturdayDeliveryTime>();
        }

        #endregion

        #region Bindings

        private void InitializeBindings()
        {
            // Each call pairs a view-model property, the local wrapper property and the control
            // that carries the value. The view-model names do not always match the wrappers, for
            // example Guaranteed24Delivery with UseGuaranteed24Delivery and
            // SaturdayExpressParcelService with ExpressParcelSaturdayService.
            _binder.Bind(() => GlsDataSource.UseShopDelivery, () => UseShopDelivery, gbUseShopDelivery);
            _binder.Bind(() => GlsDataSource.AutoSelectShop, () => AutoSelectShop, cbAutoSelectShop);
            _binder.Bind(() => GlsDataSource.ShopId, () => ShopId, tbShopId);
            _binder.Bind(() => GlsDataSource.UsePlaceOfDeposit, () => UsePlaceOfDeposit, gbUsePlaceOfDeposit);
            _binder.Bind(() => GlsDataSource.DepositDescription, () => PlaceOfDepositDescription, tbDepositDescription);
            _binder.Bind(() => GlsDataSource.DepositContact, () => PlaceOfDepositContact, tbDepositContact);
            _binder.Bind(() => GlsDataSource.DepositPhone, () => PlaceOfDepositPhone, tbDepositPhone);
            _binder.Bind(() => GlsDataSource.Guaranteed24Delivery, () => UseGuaranteed24Delivery, cbGuaranteed24);
            _binder.Bind(() => GlsDataSource.FlexDelivery, () => UseFlexDelivery, cbFlexDelivery);
            _binder.Bind(() => GlsDataSource.UseIdentPin, () => UseIdentPin, gbUseIdentPin);
            _binder.Bind(() => GlsDataSource.UseLimitedQuantity, () => UseLimitedQuantity, gbUseLimitedQuantity);
            _binder.Bind(() => GlsDataSource.IdentPin, () => IdentPin, tbIdentPin);
            _binder.Bind(() => GlsDataSource.IdentDateOfBirth, () => IdentDateOfBirth, tbIdentBirthday);
            _binder.Bind(() => GlsDataSource.AddonLiability, () => AddonLiability, cbAddonLiability);
            _binder.Bind(() => GlsDataSource.UseExpressParcel, () => UseExpressParcel, gbExpressParcel);
            _binder.Bind(() => GlsDataSource.UseExpressParcelTimeDefiniteService, () => UseExpressParcelTimeDefiniteService, cbTimeDefiniteService);
            _binder.Bind(() => GlsDataSource.ExpressParcelTimeDefiniteService, () => ExpressParcelTimeDefiniteService, cobTimeDefiniteService);
            _binder.Bind(() => GlsDataSource.UseExpressParcelSaturdayService, () => UseExpressParcelSaturdayService, cbSaturdayService);
            _binder.Bind(() => GlsDataSource.SaturdayExpressParcelService, () => ExpressParcelSaturdayService, cobSaturdayService);
            _binder.Bind(() => GlsDataSource.EnclosedReturnEnabled, () => EnclosedReturn, cbEnclosedReturn);
            _binder.Bind(() => GlsDataSource.LimitedQuantityWeight, () => LimitedQuantityWeight, tbLimitedQuantityWeight);
            _binder.Bind(() => GlsDataSource.UseSignatureService, () => UseSignatureService, cbSignatureService);
        }

        #endregion

        #region Templateaufrufe

        private void btnShopId_Click(object sender, EventArgs e)
        {
            // Opens the template editor with the current shop id as its starting text.
            var editor = new TemplateEditorFormController();
            if (editor.ShowDialog(tbShopId.Text) == DialogResult.OK)
            {
                // Only after OK is the text box overwritten. ManualSyncToObject then copies it to
                // ShopId explicitly, so the view model holds the edited template. On cancel both
                // stay as they were.
                tbShopId.Text = editor.DataSource;
                _binder.ManualSyncToObject(() => GlsDataSource.ShopId);
            }
        }

        private void btnDepositDescription_Click(object sender, EventArgs e)
        {
            // Same flow as the shop id button, for DepositDescription.
            var editor = new TemplateEditorFormController();
            if (editor.ShowDialog(tbDepositDescription.Text) == DialogResult.OK)
            {
                tbDepositDescription.Text = editor.DataSource;
                _binder.ManualSyncToObject(() => GlsDataSource.DepositDescription);
            }
        }

        private void btnDepositContact_Click(object sender, EventArgs e)
        {
            // Same editor flow, written back to DepositContact.
            var editor = new TemplateEditorFormController();
            if (editor.ShowDialog(tbDepositContact.Text) == DialogResult.OK)
            {
                tbDepositContact.Text = editor.DataSource;
                _binder.ManualSyncToObject(() => GlsDataSource.DepositContact);
            }
        }

        private void btnDepositPhone_Click(object sender, EventArgs e)
        {
            // Same editor flow, written back to DepositPhone.
            var editor = new TemplateEditorFormController();
            if (editor.ShowDialog(tbDepositPhone.Text) == DialogResult.OK)
            {
                tbDepositPhone.Text = editor.DataSource;
                _binder.ManualSyncToObject(() => GlsDataSource.DepositPhone);
            }
        }

        private void btnLimitedQuantity_Click(object sender, EventArgs e)
        {
            // Same editor flow for the limited quantity weight, synced to LimitedQuantityWeight.
            var editor = new TemplateEditorFormController();
            if (editor.ShowDialog(tbLimitedQuantityWeight.Text) == DialogResult.OK)
            {
                tbLimitedQuantityWeight.Text = editor.DataSource;
                _binder.ManualSyncToObject(() => GlsDataSource.LimitedQuantityWeight);
            }
        }

        private void btnIdentPin_Click(object sender, EventArgs e)
        {
            // Same editor flow, synced to IdentPin.
            var editor = new TemplateEditorFormController();
            if (editor.ShowDialog(tbIdentPin.Text) == DialogResult.OK)
            {
                tbIdentPin.Text = editor.DataSource;
                _binder.ManualSyncToObject(() => GlsDataSource.IdentPin);
            }
        }

        private void btnIdentBirthday_Click(object sender, EventArgs e)
        {
            // Same editor flow for the birth date box, synced to IdentDateOfBirth.
            var editor = new TemplateEditorFormController();
            if (editor.ShowDialog(tbIdentBirthday.Text) == DialogResult.OK)
            {
                tbIdentBirthday.Text= editor.DataSource;
                _binder.ManualSyncToObject(() => GlsDataSource.IdentDateOfBirth);
            }
        }
        #endregion

        /// <summary>
        /// Public helper that puts the time-definite resource text on any tool tip and control
        /// pair. The constructor uses it for the info picture next to the check box.
        /// </summary>
        public void SetTimeDefiniteServiceToolTip(ToolTip tt, Control control)
        {
            string tmpText = CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationControlBase_TimeDefiniteService_ToolTip_Text;

            tt.SetToolTip(control, tmpText);
        }
        /// <summary>
        /// Same as above with the Saturday service resource text.
        /// </summary>
        public void SetSaturdayServiceToolTip(ToolTip tt, Control control)
        {
            string tmpText = CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationControlBase_SaturdayService_ToolTip_Text;

            tt.SetToolTip(control, tmpText);
        }
        /// <summary>
        /// Same as above with the flex delivery resource text. The constructor attaches it to the
        /// picture inside tlpFlexDelivery.
        /// </summary>
        public void SetFlexDeliveryHintToolTip(ToolTip tt, Control control)
        {
            string tmpText = CYLATROShippingResources.ShippingConfiguration_ShippingConfigurationControlBase_FlexDelivery_ToolTip_Text;

            tt.SetToolTip(control, tmpText);
        }

        #region ILocalizable

        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            // Sets the display name from resources. The following assignments replace the fixed
            // designer captions, for example "Weight:" or "Signature Service", with resource
            // texts. Text boxes and combo boxes keep their contents, because only captions, labels
            // and buttons are set here.
            DisplayName = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_DisplayName;
            // Labels, Buttons           
            gbUseIdentPin.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbUseIdentPin_Text;
            // The "..." captions of the editor buttons also come from resources, so their texts
            // can differ from the designer.
            btnIdentBirthday.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnIdentBirthday_Text;
            lblIdentBirthday.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblIdentBirthday_Text;
            btnIdentPin.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnIdentPin_Text;
            lblIdentPin.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblIdentPin_Text;
            gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbDeliveryOptions_Text;
            cbAddonLiability.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbAddonLiability_Text;
            cbGuaranteed24.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbGuaranteed24_Text;
            cbFlexDelivery.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbFlexDelivery_Text;
            gbUsePlaceOfDeposit.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbUsePlaceOfDeposit_Text;
            btnDepositPhone.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnDepositPhone_Text;
            btnDepositContact.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnDepositContact_Text;
            btnDepositDescription.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnDepositDescription_Text;
            lblDepositContact.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblDepositContact_Text;
            lblDepositPhone.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblDepositPhone_Text;
            lblDepositDescription.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblDepositDescription_Text;
            gbUseShopDelivery.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbUseShopDelivery_Text;
            btnShopId.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_btnShopId_Text;
            lblShopId.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblShopId_Text;
            cbAutoSelectShop.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbAutoSelectShop_Text;
            gbExpressParcel.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_gbExpressParcel_Text;
            cbTimeDefiniteService.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbTimeDefiniteService_Text;
            cbSaturdayService.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbSaturdayService_Text;
            cbEnclosedReturn.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbEnclosedReturn_Text;
            gbUseLimitedQuantity.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbUseLimitedQuantity_Text;
            lblLimitedQuantityWeight.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_lblLimitedQuantityWeight_Text;
            cbSignatureService.Text = CYLATROShippingResources.ShippingConfiguration_GlsDeliveryOptionsSettingsControl_cbSignatureService_Text;
        }
        #endregion
    }
}
