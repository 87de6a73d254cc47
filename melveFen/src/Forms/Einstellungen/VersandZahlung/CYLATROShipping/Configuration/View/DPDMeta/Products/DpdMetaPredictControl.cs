/*
 * Edits the DPD Predict settings: a check group box turns Predict on and a text box holds the
 * e-mail value. Both are bound to the view model through the binder once DataSource is assigned.
 * The button opens a template editor on the current text and writes an accepted result back to the
 * box and the view model.
 */
using System;
using System.ComponentModel;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products
{
    [ToolboxItem(false)]
    public partial class DpdMetaPredictControl : Validation.ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<DpdMetaPredictViewModel> _binder;

        public DpdMetaPredictControl()
        {
            InitializeComponent();

            if (DesignMode == false)
            {
                _binder = new SimpleViewModelBinder<DpdMetaPredictViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.PredictEnabled, () => PredictEnable, cbPredict);
            _binder.Bind(() => DataSource.PredictEmail, () => PredictEmail, tbPredict);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DpdMetaPredictViewModel DataSource
        {
            get => _binder.DataSource;
            // The bindings are made before the view model is handed to the binder, and they are
            // made again on every assignment.
            set
            {
                InitializeBindings();

                _binder.DataSource = value;
            }
        }

        private string PredictEmail
        {
            get => tbPredict.Text;
            set => tbPredict.Text = value;
        }

        private bool PredictEnable
        {
            get => cbPredict.Checked;
            set => cbPredict.Checked = value;
        }

        public void InitializeLocalizations()
        {
            // Replaces the designer texts of the group box and the label with resource strings.
            cbPredict.Text = Resources.CYLATROShippingResources.ShippingConfiguration_DpdMeta_PredictControl_cbPredict_Text;
            lblPredict.Text = Resources.CYLATROShippingResources.ShippingConfiguration_DpdMeta_PredictControl_PredictEmail_Text;
        }

        private void btnPredict_Click_1(object sender, EventArgs e)
        {
            // Opens the editor on the box's current text. On OK, the result replaces that text and
            // is pushed into DataSource.PredictEmail through the binder right away.
            var templateEditor = new TemplateEditorFormController();
            if (templateEditor.ShowDialog(tbPredict.Text) == System.Windows.Forms.DialogResult.OK)
            {
                tbPredict.Text = templateEditor.DataSource;
                _binder.ManualSyncToObject(() => DataSource.PredictEmail);
            }
        }
    }
}
