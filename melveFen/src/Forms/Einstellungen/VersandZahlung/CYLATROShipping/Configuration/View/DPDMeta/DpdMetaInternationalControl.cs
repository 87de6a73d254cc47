/*
 * Shows the DPD international shipping settings: a check group box that turns the option on, and
 * two drop-down lists for the customs terms and the export reason. Assigning DataSource fills both
 * lists from their enums, then wires each control-side property to its view-model property through
 * the binder, then hands the view model to the binder. The private properties convert between list
 * selections and enum values, with a fixed fallback when nothing is selected.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;
using talteNor.Binding;
using CYLATRO.Framework.Core.Tools.Reflection;
using System;
using System.ComponentModel;
using melveFen.Forms.Binder;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta
{
    [ToolboxItem(false)]
    public partial class DpdMetaInternationalControl : Validation.ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Built only outside the designer; the bindings and the DataSource property all go through
        /// it.
        /// </summary>
        private readonly SimpleViewModelBinder<DpdMetaInternationalViewModel> _binder;

        public DpdMetaInternationalControl()
        {
            InitializeComponent();

            if (DesignMode == false)
            {
                _binder = new SimpleViewModelBinder<DpdMetaInternationalViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        /// <summary>
        /// Fills both lists with the values EnumReader returns. This must run before a selection is
        /// written, because the property setters select by list position.
        /// </summary>
        private void InitializeComboBoxBindings()
        {
            cbInternationalCustomTerms.DataSource = EnumReader.GetValues<prireTec.classes.Models.Shipping.Enum.DPDMeta.DpdMetaInternationalCustomTerms>();
            cbInternationalCustomExportReasons.DataSource = EnumReader.GetValues<prireTec.classes.Models.Shipping.Enum.DPDMeta.DpdMetaInternationalCustomExportReasons>();
        }

        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.Enabled, () => InternationalEnable, cbInternationalEnable);
            _binder.Bind(() => DataSource.DpdMetaInternationalCustomExport, () => DpdMetaInternationalExportReason, cbInternationalCustomExportReasons);
            _binder.Bind(() => DataSource.DpdMetaInternationalCustom, () => DpdMetaInternationalCustom, cbInternationalCustomTerms);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DpdMetaInternationalViewModel DataSource
        {
            get => _binder.DataSource;
            // Order matters: the lists are filled first, then the bindings are made, then the view
            // model is assigned, so the items and the wiring already exist when the binder moves
            // values. Each assignment runs all three steps again.
            set
            {
                InitializeComboBoxBindings();
                InitializeBindings();

                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Reads the enum value held by the selected EnumValue item. With no selection, or an item
        /// of another type, it returns DAPNotCleared.
        /// </summary>
        private DpdMetaInternationalCustomTerms DpdMetaInternationalCustom
        {
            get
            {
                if (cbInternationalCustomTerms.SelectedValue != null)
                {
                    if (cbInternationalCustomTerms.SelectedItem is EnumValue enumValue)
                    {
                        return (DpdMetaInternationalCustomTerms)enumValue.Value;
                    }
                }

                return DpdMetaInternationalCustomTerms.DAPNotCleared;
            }
            // Selects by position, so a value whose integer is 2 selects the third item. The list
            // order must therefore match the enum's integer values, starting at zero.
            set => cbInternationalCustomTerms.SelectedIndex = (int)value;
        }

        private DpdMetaInternationalCustomExportReasons DpdMetaInternationalExportReason
        {
            get
            {
                if (cbInternationalCustomExportReasons.SelectedValue != null)
                {
                    if (cbInternationalCustomExportReasons.SelectedItem is EnumValue enumValue)
                    {
                        return (DpdMetaInternationalCustomExportReasons)enumValue.Value;
                    }
                }

                // Sale is the fallback when no export reason is selected.
                return DpdMetaInternationalCustomExportReasons.Sale;
            }
            set => cbInternationalCustomExportReasons.SelectedIndex = (int)value;
        }

        private bool InternationalEnable
        {
            get => cbInternationalEnable.Checked;
            set => cbInternationalEnable.Checked = value;
        }

        /// <summary>
        /// The body is empty, so the German texts set in InitializeComponent stay on screen.
        /// </summary>
        public void InitializeLocalizations()
        {
        }
    }
}
