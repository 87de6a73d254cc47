/*
 * A WinForms control that splits the Post AT shipping configuration across five tab pages, each
 * hosting a child control. Assigning DataSource passes the same view model to the general,
 * cash-on-delivery, delivery-options and return controls. It then binds the view model's
 * CreateExportDocuments flag to the export-documents check group box. The export-documents child
 * control holds the view model only while that box is checked. An event from the delivery-options
 * control adds or removes the export-documents tab, and ValidateVm asks four child controls to
 * validate.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using ShippingConfigurationControlBase=melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.ShippingConfigurationControlBase;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt
{
    public class PostAtShippingControl : ShippingConfigurationControlBase, ILocalizable
    {
        /// <summary>
        /// Reports errors through errorProvider1. It is created only outside design mode, so in the
        /// designer it stays null and the DataSource setter would fail at InitializeBindings.
        /// </summary>
        private readonly SimpleViewModelBinder<PostAtShippingConfigurationViewModel> _binder;
        /// <summary>
        /// Filled on the first delivery-options event. It keeps a reference to the export-documents
        /// page, because once the page is removed from TabPages it can no longer be found there by
        /// name.
        /// </summary>
        private TabPage _tabPageExportDocuments;
        private IContainer components;

        private TabPage tpZustelloptionen;
        private PostAtDeliveryOptionsControl postAtDeliveryOptionsControl1;

        private TabPage tpNachnahme;
        private PostAtCodControl postAtCodControl1;

        private TabPage tpAllgemein;
        private PostAtGeneralDataControl postAtGeneralDataControl1;
        private PostAtExportDocumentsControl postAtExportDocumentsControl;
        private TabControl tabControlConfigurationGroup;
        private TabPage tpExportdocuments;
        private talteNor.CheckGroupBox groupedCbExportdocuments;
        private TabPage tpReturn;
        private GroupBox gbxReturn;
        private PostAtReturnControl postAtReturnControl;

        #region Properties

        /// <summary>
        /// Subscriptions are forwarded to the general-data child, so a shipper-management request
        /// raised there reaches handlers attached to this control.
        /// </summary>
        public override event EventHandler OpenShipperManagementEvent
        {
            add { postAtGeneralDataControl1.OpenShipperManagementEvent += value; }
            remove { postAtGeneralDataControl1.OpenShipperManagementEvent -= value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get
            {
                // Reads back whatever was last given to the general-data control, which the setter
                // assigns first.
                return postAtGeneralDataControl1.DataSource;
            }
            set
            {
                // Any other view model type is rejected. On null, the pattern test is true and
                // value.GetType() then throws NullReferenceException.
                if (value is not PostAtShippingConfigurationViewModel postAtShippingConfigurationViewModel)
                {
                    throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName<ShippingConfigurationViewModelBase>(() => DataSource)}' konvertiert werden");
                }

                postAtGeneralDataControl1.DataSource = postAtShippingConfigurationViewModel;
                postAtCodControl1.DataSource = postAtShippingConfigurationViewModel;
                postAtDeliveryOptionsControl1.DataSource = postAtShippingConfigurationViewModel;
                postAtReturnControl.DataSource = postAtShippingConfigurationViewModel;

                // Only a true flag is pushed to the box. A false flag leaves the box as it is,
                // which is unchecked when it comes from the designer.
                if (postAtShippingConfigurationViewModel.CreateExportDocuments)
                {
                    groupedCbExportdocuments.Checked = postAtShippingConfigurationViewModel.CreateExportDocuments;
                }

                // This runs on every assignment, and the bindings are registered before the binder
                // receives its data source.
                InitializeBindings();

                _binder.DataSource = postAtShippingConfigurationViewModel;
            }
        }

        /// <summary>
        /// Exposes the box state as a property so the binder can address it by expression.
        /// </summary>
        private bool CreateExportDocuments
        {
            get => groupedCbExportdocuments.Checked;
            set => groupedCbExportdocuments.Checked = value;
        }

        /// <summary>
        /// Null when DataSource is not a Post AT view model. It serves as the source side of the
        /// binding expression.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        PostAtShippingConfigurationViewModel PostAtDataSource => DataSource as PostAtShippingConfigurationViewModel;

        #endregion

        public PostAtShippingControl()
        {
            this.InitializeComponent();
            this.postAtDeliveryOptionsControl1.InternationalProductCodeSelected += new EventHandler<bool>(this.postAtDeliveryOptionsControl1_InternationalProductCodeSelected);

            if (!DesignMode)
            {
                this._binder = new(this, errorProvider1);
            }

            // Runs after InitializeComponent so the resource texts replace the German texts set by
            // the designer.
            this.InitializeLocalizations();
        }

        public void InitializeLocalizations()
        {
            tpAllgemein.Text = CYLATROShippingResources.ShippingConfiguration_PostAtShippingControl_tpAllgemein_Text;
            tpNachnahme.Text = CYLATROShippingResources.ShippingConfiguration_PostAtShippingControl_tpNachnahme_Text;
            tpZustelloptionen.Text = CYLATROShippingResources.ShippingConfiguration_PostAtShippingControl_tpZustelloptionen_Text;
            tpExportdocuments.Text = CYLATROShippingResources.ShippingConfiguration_PostAtShippingControl_tpExportdocuments_Text;
            tpReturn.Text = CYLATROShippingResources.ShippingConfiguration_PostAtShippingControl_tpReturn_Text;
            gbxReturn.Text = CYLATROShippingResources.ShippingConfiguration_PostAtShippingControl_gbxReturn_Text;
            groupedCbExportdocuments.Text = CYLATROShippingResources.ShippingConfiguration_PostAtShippingControl_groupedCbExportdocuments_Text;
        }

        /// <inheritdoc />
        public override bool ValidateVm()
        {
            // Only failures are added. All over an empty list is true, so if no control fails the
            // result is true, and if two fail the list is [false, false] and the result is false.
            var validVmCheck = new List<bool>();

            // Every check runs even after an earlier failure. Each failure selects its tab, so the
            // last failing one stays shown: if general and COD both fail, the Nachnahme tab is
            // selected.
            if (!postAtGeneralDataControl1.ValidateVm())
            {
                validVmCheck.Add(false);
                tabControlConfigurationGroup.SelectedTab = tpAllgemein;
            }

            if (!postAtDeliveryOptionsControl1.ValidateVm())
            {
                validVmCheck.Add(false);
                tabControlConfigurationGroup.SelectedTab = tpZustelloptionen;
            }

            if (!postAtCodControl1.ValidateVm())
            {
                validVmCheck.Add(false);
                tabControlConfigurationGroup.SelectedTab = tpNachnahme;
            }

            if (!postAtExportDocumentsControl.ValidateVm())
            {
                validVmCheck.Add(false);
                tabControlConfigurationGroup.SelectedTab = tpExportdocuments;
            }

            return validVmCheck.All(a => a);
        }

        private void InitializeBindings()
        {
            // Links the view model's CreateExportDocuments to the local CreateExportDocuments
            // property, with the check group box passed as the associated control.
            _binder.Bind(
                () => PostAtDataSource.CreateExportDocuments,
                () => CreateExportDocuments,
                groupedCbExportdocuments);
        }

        private void postAtDeliveryOptionsControl1_InternationalProductCodeSelected(object sender, bool e)
        {
            // The name lookup succeeds only while the page is still in TabPages. That is the case
            // on the first event, because only these handlers remove it.
            if (_tabPageExportDocuments is null)
            {
                _tabPageExportDocuments = tabControlConfigurationGroup.TabPages[nameof(tpExportdocuments)];
            }

            // True adds the page and false removes it. A re-added page goes to the end, so the
            // order becomes Allgemein, Nachnahme, Zustelloptionen, Retoure, Exportdokumente.
            if (e)
            {
                this.AddTabPage();
            }
            else
            {
                this.RemoveTabPage();
            }
        }

        private void RemoveTabPage()
        {
            // Guarding with Contains keeps repeated false events from removing an absent page.
            if (this.tabControlConfigurationGroup.TabPages.Contains(_tabPageExportDocuments))
            {
                this.tabControlConfigurationGroup.TabPages.Remove(_tabPageExportDocuments);
            }
        }

        private void AddTabPage()
        {
            // Guarding with Contains keeps repeated true events from adding the page twice.
            if (!this.tabControlConfigurationGroup.TabPages.Contains(_tabPageExportDocuments))
            {
                this.tabControlConfigurationGroup.TabPages.Add(_tabPageExportDocuments);
            }
        }

        private void groupedCbExportdocuments_CheckedChanged(object sender, EventArgs e)
        {
            // Uses the same type check as the setter. DataSource comes from the general-data
            // control, so it is null before the first assignment, and GetType would then throw
            // NullReferenceException.
            if (DataSource is not PostAtShippingConfigurationViewModel postAtShippingConfigurationViewModel)
            {
                throw new InvalidCastException($"Der Typ '{DataSource.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName<ShippingConfigurationViewModelBase>(() => DataSource)}' konvertiert werden");
            }

            // Checking the box gives the export-documents control the view model. Unchecking
            // detaches it by assigning null, so its fields stop reflecting the model.
            if (groupedCbExportdocuments.Checked)
            {
                postAtExportDocumentsControl.DataSource = postAtShippingConfigurationViewModel;
            }

            if (!groupedCbExportdocuments.Checked)
            {
                postAtExportDocumentsControl.DataSource = null;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never assigns it, so the null
            // check is needed before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tpZustelloptionen = new System.Windows.Forms.TabPage();
            postAtDeliveryOptionsControl1 = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt.PostAtDeliveryOptionsControl();
            tpNachnahme = new System.Windows.Forms.TabPage();
            postAtCodControl1 = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt.PostAtCodControl();
            tpAllgemein = new System.Windows.Forms.TabPage();
            postAtGeneralDataControl1 = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt.PostAtGeneralDataControl();
            tabControlConfigurationGroup = new System.Windows.Forms.TabControl();
            tpExportdocuments = new System.Windows.Forms.TabPage();
            groupedCbExportdocuments = new talteNor.CheckGroupBox();
            postAtExportDocumentsControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt.PostAtExportDocumentsControl();
            tpReturn = new System.Windows.Forms.TabPage();
            gbxReturn = new System.Windows.Forms.GroupBox();
            postAtReturnControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt.PostAtReturnControl();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            tpZustelloptionen.SuspendLayout();
            tpNachnahme.SuspendLayout();
            tpAllgemein.SuspendLayout();
            tabControlConfigurationGroup.SuspendLayout();
            tpExportdocuments.SuspendLayout();
            groupedCbExportdocuments.SuspendLayout();
            tpReturn.SuspendLayout();
            gbxReturn.SuspendLayout();
            SuspendLayout();
            // 
            // tpZustelloptionen
            // 
            tpZustelloptionen.BackColor = System.Drawing.SystemColors.Control;
            tpZustelloptionen.Controls.Add(postAtDeliveryOptionsControl1);
            tpZustelloptionen.Location = new System.Drawing.Point(4, 22);
            tpZustelloptionen.Name = "tpZustelloptionen";
            tpZustelloptionen.Size = new System.Drawing.Size(947, 618);
            tpZustelloptionen.TabIndex = 3;
            tpZustelloptionen.Text = "Zustelloptionen";
            // 
            // postAtDeliveryOptionsControl1
            // 
            postAtDeliveryOptionsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            postAtDeliveryOptionsControl1.Location = new System.Drawing.Point(0, 0);
            postAtDeliveryOptionsControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            postAtDeliveryOptionsControl1.Name = "postAtDeliveryOptionsControl1";
            postAtDeliveryOptionsControl1.Size = new System.Drawing.Size(947, 618);
            postAtDeliveryOptionsControl1.TabIndex = 0;
            // 
            // tpNachnahme
            // 
            tpNachnahme.BackColor = System.Drawing.SystemColors.Control;
            tpNachnahme.Controls.Add(postAtCodControl1);
            tpNachnahme.Location = new System.Drawing.Point(4, 22);
            tpNachnahme.Name = "tpNachnahme";
            tpNachnahme.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            tpNachnahme.Size = new System.Drawing.Size(947, 618);
            tpNachnahme.TabIndex = 1;
            tpNachnahme.Text = "Nachnahme";
            // 
            // postAtCodControl1
            // 
            postAtCodControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            postAtCodControl1.Location = new System.Drawing.Point(3, 3);
            postAtCodControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            postAtCodControl1.Name = "postAtCodControl1";
            postAtCodControl1.Size = new System.Drawing.Size(941, 612);
            postAtCodControl1.TabIndex = 0;
            // 
            // tpAllgemein
            // 
            tpAllgemein.BackColor = System.Drawing.SystemColors.Control;
            tpAllgemein.Controls.Add(postAtGeneralDataControl1);
            tpAllgemein.Location = new System.Drawing.Point(4, 22);
            tpAllgemein.Name = "tpAllgemein";
            tpAllgemein.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            tpAllgemein.Size = new System.Drawing.Size(947, 618);
            tpAllgemein.TabIndex = 0;
            tpAllgemein.Text = "Allgemein";
            // 
            // postAtGeneralDataControl1
            // 
            postAtGeneralDataControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            postAtGeneralDataControl1.Location = new System.Drawing.Point(3, 3);
            postAtGeneralDataControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            postAtGeneralDataControl1.Name = "postAtGeneralDataControl1";
            postAtGeneralDataControl1.Size = new System.Drawing.Size(941, 612);
            postAtGeneralDataControl1.TabIndex = 0;
            postAtGeneralDataControl1.Tag = "";
            // 
            // tabControlConfigurationGroup
            // 
            tabControlConfigurationGroup.Controls.Add(tpAllgemein);
            tabControlConfigurationGroup.Controls.Add(tpNachnahme);
            tabControlConfigurationGroup.Controls.Add(tpZustelloptionen);
            tabControlConfigurationGroup.Controls.Add(tpExportdocuments);
            tabControlConfigurationGroup.Controls.Add(tpReturn);
            tabControlConfigurationGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlConfigurationGroup.Location = new System.Drawing.Point(0, 0);
            tabControlConfigurationGroup.Name = "tabControlConfigurationGroup";
            tabControlConfigurationGroup.SelectedIndex = 0;
            tabControlConfigurationGroup.Size = new System.Drawing.Size(955, 644);
            tabControlConfigurationGroup.TabIndex = 0;
            // 
            // tpExportdocuments
            // 
            tpExportdocuments.BackColor = System.Drawing.SystemColors.Control;
            tpExportdocuments.Controls.Add(groupedCbExportdocuments);
            tpExportdocuments.Location = new System.Drawing.Point(4, 22);
            tpExportdocuments.Name = "tpExportdocuments";
            tpExportdocuments.Size = new System.Drawing.Size(947, 618);
            tpExportdocuments.TabIndex = 4;
            tpExportdocuments.Text = "Exportdokumente";
            // 
            // groupedCbExportdocuments
            // 
            groupedCbExportdocuments.Checked = false;
            groupedCbExportdocuments.CheckState = System.Windows.Forms.CheckState.Unchecked;
            groupedCbExportdocuments.Controls.Add(postAtExportDocumentsControl);
            groupedCbExportdocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            groupedCbExportdocuments.Location = new System.Drawing.Point(0, 0);
            groupedCbExportdocuments.Name = "groupedCbExportdocuments";
            groupedCbExportdocuments.Size = new System.Drawing.Size(947, 618);
            groupedCbExportdocuments.TabIndex = 1;
            groupedCbExportdocuments.TabStop = false;
            groupedCbExportdocuments.Text = "Exportdokumente";
            groupedCbExportdocuments.CheckedChanged += groupedCbExportdocuments_CheckedChanged;
            // 
            // postAtExportDocumentsControl
            // 
            postAtExportDocumentsControl.AnzahlBeigelegterExportlizenzen = 0;
            postAtExportDocumentsControl.AnzahlBeigelegterFrachtbriefe = 0;
            postAtExportDocumentsControl.AnzahlBeigelegterRechnungen = 0;
            postAtExportDocumentsControl.AnzahlBeigelegterUrsprungszeugnisse = 0;
            postAtExportDocumentsControl.DeliveryInstructions = "";
            postAtExportDocumentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            postAtExportDocumentsControl.ExportTypeDescription = "";
            postAtExportDocumentsControl.Location = new System.Drawing.Point(3, 16);
            postAtExportDocumentsControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            postAtExportDocumentsControl.MinimumSize = new System.Drawing.Size(614, 306);
            postAtExportDocumentsControl.Name = "postAtExportDocumentsControl";
            postAtExportDocumentsControl.ShrinkTaricCode = false;
            postAtExportDocumentsControl.Size = new System.Drawing.Size(941, 599);
            postAtExportDocumentsControl.TabIndex = 0;
            postAtExportDocumentsControl.Tag = "";
            // 
            // tpReturn
            // 
            tpReturn.BackColor = System.Drawing.SystemColors.Control;
            tpReturn.Controls.Add(gbxReturn);
            tpReturn.Location = new System.Drawing.Point(4, 22);
            tpReturn.Name = "tpReturn";
            tpReturn.Size = new System.Drawing.Size(647, 374);
            tpReturn.TabIndex = 5;
            tpReturn.Text = "Retoure";
            // 
            // gbxReturn
            // 
            gbxReturn.Controls.Add(postAtReturnControl);
            gbxReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            gbxReturn.Location = new System.Drawing.Point(0, 0);
            gbxReturn.Name = "gbxReturn";
            gbxReturn.Size = new System.Drawing.Size(647, 374);
            gbxReturn.TabIndex = 0;
            gbxReturn.TabStop = false;
            gbxReturn.Text = "Retoure";
            // 
            // postAtReturnControl
            // 
            postAtReturnControl.Dock = System.Windows.Forms.DockStyle.Fill;
            postAtReturnControl.EnclosedReturns = false;
            postAtReturnControl.Location = new System.Drawing.Point(3, 16);
            postAtReturnControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            postAtReturnControl.Name = "postAtReturnControl";
            postAtReturnControl.Size = new System.Drawing.Size(641, 355);
            postAtReturnControl.TabIndex = 0;
            // 
            // PostAtShippingControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            Controls.Add(tabControlConfigurationGroup);
            MinimumSize = new System.Drawing.Size(622, 339);
            Name = "PostAtShippingControl";
            Size = new System.Drawing.Size(955, 644);
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            tpZustelloptionen.ResumeLayout(false);
            tpNachnahme.ResumeLayout(false);
            tpAllgemein.ResumeLayout(false);
            tabControlConfigurationGroup.ResumeLayout(false);
            tpExportdocuments.ResumeLayout(false);
            groupedCbExportdocuments.ResumeLayout(false);
            groupedCbExportdocuments.PerformLayout();
            tpReturn.ResumeLayout(false);
            gbxReturn.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
