/*
 * Builds the return-service page for a Gkv4ShippingConfigurationViewModel and passes the sub view
 * models of its nested RetourenViewModel to three child controls. Two binders connect the
 * return-service and Beilege check groups to the outer and nested view models. A PropertyChanged
 * subscription on the nested model switches between the national enclosed-return control and the
 * Rosy Beilege group whenever ShowNationalBeilegeRetoure changes. The child checks only run while
 * the return service is checked.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Rosy;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using RetourenViewModel = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.RetourenViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Rosy;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using talteNor;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
    public class RetourenControl : ShippingConfigurationControlBase, ILocalizable
    {
        /// <summary>
        /// _dataSource and _retourenViewModel are only replaced through DhlDataSource and
        /// RetourenDataSource, which also rewire the child controls and the event subscription.
        /// </summary>
        private Gkv4ShippingConfigurationViewModel _dataSource;
        private RetourenViewModel _retourenViewModel;
        private readonly SimpleViewModelBinder<Gkv4ShippingConfigurationViewModel> _binder;
        private readonly SimpleViewModelBinder<RetourenViewModel> _retoureBinder;
        private IContainer components;
        private CheckGroupBox gbReturnService;
        private RosyRetourenControl rosyRetourenControl;
        private RosyBeilegeRetoureControl rosyBeilegeRetoureControl;
        private EnclosedReturnControl ctrlEnclosedReturn;
        private CheckGroupBox gbUseRosyAsBeilegeRetoure;

        /// <summary>
        /// Subscriptions go straight to rosyRetourenControl, so the child raises the event and this
        /// control never does.
        /// </summary>
        public override event EventHandler OpenShipperManagementEvent
        {
            add => rosyRetourenControl.OpenShipperManagementEvent += value;
            remove => rosyRetourenControl.OpenShipperManagementEvent -= value;
        }

        /// <summary>
        /// Passes when the return service is unchecked. Otherwise both children must validate, and
        /// while the national enclosed return is hidden the return-service group must also be
        /// enabled.
        /// </summary>
        public override bool ValidateVm()
        {
            if (gbReturnService.Checked)
            {
                // Both children are validated before either result is tested, so each can mark its
                // own errors even when the other one fails.
                var rosyRetourenValid = rosyRetourenControl.ValidateVm();
                var enclosedReturnValid = ctrlEnclosedReturn.ValidateVm();
                if (!rosyRetourenValid)
                {
                    return false;
                }

                if (!enclosedReturnValid)
                {
                    return false;
                }

                if (!ShowNationalBeilegeRetoure && gbReturnService.Enabled == false)
                {
                    return false;
                }
            }


            return true;
        }

        public RetourenControl()
        {
            InitializeComponent();
            // The binders are only created at run time. Both report to errorProvider1, which this
            // class inherits because it does not declare it.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<Gkv4ShippingConfigurationViewModel>(this, errorProvider1);
                _retoureBinder = new SimpleViewModelBinder<RetourenViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        /// <summary>
        /// IsEnabledForReturnService and IsEnabledForBeilegeReturnService are the control-side ends
        /// of the two bindings in InitializeBindings. Each maps directly onto a group box's check
        /// state.
        /// </summary>
        private bool IsEnabledForReturnService
        {
            get => gbReturnService.Checked;
            set => gbReturnService.Checked = value;
        }

        private bool IsEnabledForBeilegeReturnService
        {
            get => gbUseRosyAsBeilegeRetoure.Checked;
            set => gbUseRosyAsBeilegeRetoure.Checked = value;
        }

        /// <summary>
        /// Reads and writes go through to the nested view model, so RetourenDataSource must be set
        /// first.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowNationalBeilegeRetoure
        {
            get => RetourenDataSource.ShowNationalBeilegeRetoure;
            set => RetourenDataSource.ShowNationalBeilegeRetoure = value;
        }

        /// <summary>
        /// Keeps the two Beilege options mutually exclusive. True shows the enclosed-return control
        /// and hides the Rosy group. False does the reverse and first unchecks an enabled enclosed
        /// return, so the hidden option does not stay active.
        /// </summary>
        private void ShowBeilegeRetoureControl(bool showNationalBeilegeRetoure)
        {
            gbUseRosyAsBeilegeRetoure.Visible = !showNationalBeilegeRetoure;
            if (ctrlEnclosedReturn.EnclosedReturnEnabled && !showNationalBeilegeRetoure)
            {
                ctrlEnclosedReturn.UncheckedEnclosedReturn();
            }
            ctrlEnclosedReturn.Visible = showNationalBeilegeRetoure;
        }

        /// <summary>
        /// Only a Gkv4ShippingConfigurationViewModel is accepted; any other type throws
        /// InvalidCastException.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get => _dataSource;
            set
            {
                if (value is not Gkv4ShippingConfigurationViewModel viewModel)
                {
                    throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => DhlDataSource)}' konvertiert werden");
                }

                // The bindings are declared before any view model arrives. DhlDataSource then sets
                // the nested model and its binder, and the outer binder receives its source last.
                InitializeBindings();
                DhlDataSource = viewModel;
                _binder.DataSource = viewModel;
            }
        }

        private new void InitializeBindings()
        {
            _binder.Bind(() => DataSource.IsEnabledForReturnService, () => IsEnabledForReturnService, gbReturnService);
            _retoureBinder.Bind(() => RetourenDataSource.IsEnabledForBeilegeReturnService, () => IsEnabledForBeilegeReturnService, gbUseRosyAsBeilegeRetoure);
        }

        /// <summary>
        /// The outer model's setter is the only place that sets RetourenDataSource, so the nested
        /// model always comes from the current outer model.
        /// </summary>
        private Gkv4ShippingConfigurationViewModel DhlDataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                RetourenDataSource = value.RetourenViewModel;
            }
        }

        private RetourenViewModel RetourenDataSource
        {
            get => _retourenViewModel;
            set
            {
                // Detaches from the previous model first, so later changes to it no longer toggle
                // this control's children.
                if (_retourenViewModel != null)
                {
                    _retourenViewModel.PropertyChanged -= RetourenViewModelOnPropertyChanged;
                }
                _retourenViewModel = value;
                rosyRetourenControl.DataSource = value.RosyReturnViewModel;
                ctrlEnclosedReturn.DataSource = value.EnclosedReturnViewModel;
                rosyBeilegeRetoureControl.DataSource = value.RosyBeilegeRetourenViewModel;
                _retourenViewModel.PropertyChanged += RetourenViewModelOnPropertyChanged;
                // Once the handler is attached, the model's own flag is written back through the
                // property, so any change notification this raises reaches
                // RetourenViewModelOnPropertyChanged.
                ShowNationalBeilegeRetoure = value.ShowNationalBeilegeRetoure;
                _retoureBinder.DataSource = value;
            }
        }

        private void RetourenViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The match uses the name of this control's property, so it depends on the view
            // model's property having the same name.
            if (e.PropertyName.Equals(nameof(ShowNationalBeilegeRetoure)))
            {
                ShowBeilegeRetoureControl(ShowNationalBeilegeRetoure);
            }
        }

        public void InitializeLocalizations()
        {
            DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_RetoureControl_DisplayName_Text;
            gbUseRosyAsBeilegeRetoure.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_cbUseAsBelegeretoure_Text;
            gbReturnService.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_gbReturnService_Text;
        }

        /// <summary>
        /// Unchecking the return service also unchecks and disables the Beilege group. Checking it
        /// again only re-enables the group and leaves it unchecked.
        /// </summary>
        private void GbReturnServiceOnCheckedChanged(object sender, EventArgs e)
        {
            var isChecked = ((CheckBox)sender).Checked;
            if (!isChecked)
            {
                gbUseRosyAsBeilegeRetoure.Checked = isChecked;
            }
            gbUseRosyAsBeilegeRetoure.Enabled = isChecked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Controls docked to the top are laid out starting with the last one added. From top to
        /// bottom the page therefore shows gbReturnService, then ctrlEnclosedReturn, then
        /// gbUseRosyAsBeilegeRetoure.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)errorProvider1).BeginInit();
            rosyRetourenControl = new RosyRetourenControl();
            gbReturnService = new CheckGroupBox();
            ctrlEnclosedReturn = new EnclosedReturnControl();
            gbUseRosyAsBeilegeRetoure = new CheckGroupBox();
            rosyBeilegeRetoureControl = new RosyBeilegeRetoureControl();
            rosyBeilegeRetoureControl.Dock = DockStyle.Fill;
            rosyBeilegeRetoureControl.Size = new System.Drawing.Size(494, 120);
            gbUseRosyAsBeilegeRetoure.Text = "Beilege Retoure";
            gbUseRosyAsBeilegeRetoure.Dock = DockStyle.Top;
            gbUseRosyAsBeilegeRetoure.Size = new System.Drawing.Size(494, 120);
            gbUseRosyAsBeilegeRetoure.Controls.Add(rosyBeilegeRetoureControl);
            rosyRetourenControl.Dock = DockStyle.Top;
            rosyRetourenControl.Size = new System.Drawing.Size(494, 120);
            ctrlEnclosedReturn.Dock = DockStyle.Top;
            ctrlEnclosedReturn.EnclosedReturnEnabled = true;
            ctrlEnclosedReturn.EnclosedReturnReference = string.Empty;
            ctrlEnclosedReturn.Margin = new Padding(2);
            ctrlEnclosedReturn.Name = "ctrlEnclosedReturn";
            ctrlEnclosedReturn.Size = new System.Drawing.Size(494, 90);
            gbReturnService.Controls.Add(rosyRetourenControl);
            gbReturnService.Dock = DockStyle.Top;
            gbReturnService.Name = "gbReturnService";
            gbReturnService.Size = new System.Drawing.Size(494, 165);
            this.gbReturnService.CheckedChanged += new System.EventHandler(this.GbReturnServiceOnCheckedChanged);
            
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbUseRosyAsBeilegeRetoure);
            Controls.Add(ctrlEnclosedReturn);
            Controls.Add(gbReturnService);
            ((ISupportInitialize)errorProvider1).EndInit();
            gbReturnService.ResumeLayout(false);
            gbReturnService.PerformLayout();
        }
    }
}
