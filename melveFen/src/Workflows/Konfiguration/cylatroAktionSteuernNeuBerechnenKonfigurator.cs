/*
 * Lets the user configure the tax recalculation action through three comboboxes: Steuerbezug,
 * Sonderbehandlung and Preisanpassung. Each combobox is backed by its own ComboBoxBindingHelper,
 * which is built with a selector that turns the chosen EnumValue into its integer Value, or into 0
 * when nothing is chosen. The public int properties read and write these helpers.
 * initializeBindings first links each combobox to the matching property of the action, then fills
 * it with the values of the matching nested enum of cylatroAktionSteuernNeuBerechnen.
 */
using System;
using melveFen.Forms.Workflows;
using melveFen.Workflows.Aktionen;
using prireTec.classes.solsaTec;
using System.ComponentModel;
using System.Linq;
using melveFen.Workflows.Resources;
using talteNor;

namespace melveFen.Workflows.Konfiguration
{
    /// <summary>
    /// Klasse zum Konfigurieren der Aktion cylatroAktionSteuernNeuBerechnen.
    /// </summary>
    public class cylatroAktionSteuernNeuBerechnenKonfigurator : WorkflowAktionConfigurator
    {
        /// <summary>
        /// Passes the workflow and the action to the base configurator, whose DataSource is later
        /// cast back by the Aktion property.
        /// </summary>
        public cylatroAktionSteuernNeuBerechnenKonfigurator(evneRel workflow, cylatroAktion aktion)
            : base(workflow, aktion)
        {
        }

        #region Private Felder

        /// <summary>
        /// Helper für die ComboBox cmbSonderbehandlung
        /// </summary>
        private readonly ComboBoxBindingHelper<CYLATRO.Framework.Core.Tools.Reflection.EnumValue, int> _cmbSonderbehandlungHelper =
            new ComboBoxBindingHelper<CYLATRO.Framework.Core.Tools.Reflection.EnumValue, int>(item => item?.Value ?? 0);


        /// <summary>
        /// Helper für die ComboBox cmbPreisanpassung
        /// </summary>
        private readonly ComboBoxBindingHelper<CYLATRO.Framework.Core.Tools.Reflection.EnumValue, int> _cmbPreisanpassungHelper =
            new ComboBoxBindingHelper<CYLATRO.Framework.Core.Tools.Reflection.EnumValue, int>(item => item?.Value ?? 0);


        /// <summary>
        /// Helper für die ComboBox cmbSteuerbezug
        /// </summary>
        private readonly ComboBoxBindingHelper<CYLATRO.Framework.Core.Tools.Reflection.EnumValue, int> _cmbSteuerbezugHelper =
            new ComboBoxBindingHelper<CYLATRO.Framework.Core.Tools.Reflection.EnumValue, int>(item => item?.Value ?? 0);


        #endregion Private Felder

        #region Public Properties

        /// <summary>
        /// Liefert die im Designer dargestellte Aktion zurück.
        /// </summary>
        public cylatroAktionSteuernNeuBerechnen Aktion => (cylatroAktionSteuernNeuBerechnen) DataSource;


        /// <summary>
        /// Sonderbehandlung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Sonderbehandlung
        {
            // Reads the helper's Value, whose selector yields 0 when no item is selected, so
            // callers never see null.
            get => _cmbSonderbehandlungHelper.Value;
            // Writes the integer straight into the helper; the combobox state lives only there, so
            // no separate field needs to be kept in step.
            set => _cmbSonderbehandlungHelper.Value = value;
        }


        /// <summary>
        /// Preisanpassung
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Preisanpassung
        {
            // Same pattern as Sonderbehandlung, backed by _cmbPreisanpassungHelper.
            get => _cmbPreisanpassungHelper.Value;
            // Writes straight into _cmbPreisanpassungHelper, which holds the only copy of the
            // value.
            set => _cmbPreisanpassungHelper.Value = value;
        }


        /// <summary>
        /// Steuerbezug
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Steuerbezug
        {
            // Same pattern, backed by _cmbSteuerbezugHelper.
            get => _cmbSteuerbezugHelper.Value;
            // Writes straight into _cmbSteuerbezugHelper, which holds the only copy of the value.
            set => _cmbSteuerbezugHelper.Value = value;
        }

        #endregion

        /// <summary>
        /// Diese Methode muss bei jedem Aktionskonfigurator gecalled werden.
        /// Hier sollten die Bindings zur Datenquelle initialisiert werden.
        /// </summary>
        protected override void initializeBindings()
        {
            // Runs the base bindings before the three comboboxes are bound here.
            base.initializeBindings();

            //combobox Steuerbezug
            BindCombobox("Steuerbezug", WorkflowResources.WorkflowAktion_SteuernNeuBerechnen_Konfigurator_Label_Steuerbezug, () => Aktion.Steuerbezug, () => Steuerbezug, _cmbSteuerbezugHelper, () => _cmbSteuerbezugHelper.SelectedItem.DisplayName);
            // Assigns the items after BindCombobox, sorted by DisplayName with the current
            // culture's comparer, so the order follows the UI language; for example, entries shown
            // as "Netto" and "Brutto" are listed as "Brutto", "Netto".
            _cmbSteuerbezugHelper.DataSource = CYLATRO.Framework.Core.Tools.Reflection.EnumReader.GetValues<cylatroAktionSteuernNeuBerechnen.SteuerbezugWorkflowEnum>().OrderBy(item => item.DisplayName, StringComparer.CurrentCulture).ToList();

            //combobox Sonderbehandlung
            BindCombobox("Sonderbehandlung", WorkflowResources.WorkflowAktion_SteuernNeuBerechnen_Konfigurator_Label_Sonderbehandlung, () => Aktion.Sonderbehandlung, () => Sonderbehandlung, _cmbSonderbehandlungHelper, () => _cmbSonderbehandlungHelper.SelectedItem.DisplayName);
            // Same bind-then-fill order, here with SteuersonderbehandlungWorkflowEnum values
            // sorted by display name.
            _cmbSonderbehandlungHelper.DataSource = CYLATRO.Framework.Core.Tools.Reflection.EnumReader.GetValues<cylatroAktionSteuernNeuBerechnen.SteuersonderbehandlungWorkflowEnum>().OrderBy(item => item.DisplayName, StringComparer.CurrentCulture).ToList();

            //combobox Preisanpassung
            BindCombobox("Preisanpassung", WorkflowResources.WorkflowAktion_SteuernNeuBerechnen_Konfigurator_Label_Preisanpassung, () => Aktion.Preisanpassung, () => Preisanpassung, _cmbPreisanpassungHelper, () => _cmbPreisanpassungHelper.SelectedItem.DisplayName);
            // Same pattern, with PreisanpassungWorkflowEnum values sorted by display name.
            _cmbPreisanpassungHelper.DataSource = CYLATRO.Framework.Core.Tools.Reflection.EnumReader.GetValues<cylatroAktionSteuernNeuBerechnen.PreisanpassungWorkflowEnum>().OrderBy(item => item.DisplayName, StringComparer.CurrentCulture).ToList();
        }
    }
}
