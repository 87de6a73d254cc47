/*
 * Builds the configuration controls for a custom-workflow action. For every entry in the action's
 * ActionParameter collection, it picks a control kind from the parameter's DataType and binds that
 * control to a matching storage slot on the action. Each supported type has six fixed slots,
 * numbered 1 to 6, exposed as public properties that read and write controls held in name-keyed
 * collections such as _textBoxen, _numericUpDowns, _dateTimePickers and _checkBoxes.
 * initializeBindings builds each control name from a type prefix plus the parameter's Pos, and the
 * properties look their control up under exactly that name, so the two naming schemes must stay in
 * step. String parameters also carry a DotLiquid flag and are the only ones given the workflow's
 * object type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.Core;
using melveFen.Workflows.CustomWorkflows.Models;
using prireTec.classes.solsaTec;

namespace melveFen.Workflows.Konfiguration
{
    /// <summary>
    /// Adds no fields of its own: all state lives in the bound action and in the controls that the
    /// slot properties reach by name.
    /// </summary>
    public class cylatroAktionCustomWorkflowKonfigurator : melveFen.Forms.Workflows.WorkflowAktionConfigurator
    {
        /// <summary>
        /// Adds one bound control per action parameter after the base bindings. The parameter's Pos
        /// selects both the property expression on this form and the storage slot on the action, so
        /// a bool parameter at Pos 2 ties BoolParameter2 to Aktion.BoolParameters[2]. Pos must be 1
        /// through 6, because the local slot dictionaries have no other keys and their indexer
        /// throws KeyNotFoundException for any other value.
        /// </summary>
        protected override void initializeBindings()
        {
            // Only the base bindings are skipped in the designer; the parameter loop below runs in
            // either mode.
            if (!DesignMode) base.initializeBindings();

            // Looked up once before the loop; only the string branch passes it on.
            var workflowObjektklasse = evneRelObjektList.Instance.GetWorkflowObjektTyp(Workflow.WorkflowObjectId);
            // Only each entry's Value is used; the key is ignored and placement comes entirely
            // from Pos.
            foreach (var item in Aktion.ActionParameter)
            {
                var parameter = item.Value;

                // Types are compared for exact equality, so a parameter typed as int?, long, float
                // or any other type matches no branch and gets no control.
                if (parameter.DataType == typeof(string))
                {
                    // Example: DisplayName "Subject" at Pos 3 gives control name
                    // "StringParameter3" and label "Subject:". It uses the expressions for
                    // StringParameter3 and UseDotLiquidStringParameter3, and the action's slot 3
                    // for both the text and the DotLiquid flag.
                    var controlName = $"StringParameter{parameter.Pos}";

                    // Each read of TextBoxProperties builds a fresh dictionary. The entry passed
                    // on is an expression naming the property, not the property's current value.
                    var textBoxProperty = TextBoxProperties[parameter.Pos];
                    var isTextboxLiquidProperty = IsTextboxLiquidProperty[parameter.Pos];

                    var stringParameterProperty = Aktion.StringParameters[parameter.Pos];
                    var stringParameterUseDotLiquidProperty = Aktion.StringParameterUseDotLiquid[parameter.Pos];
                    // Binds two values at once: the text links StringParameterN with
                    // Aktion.StringParameters, and the DotLiquid flag links
                    // UseDotLiquidStringParameterN with Aktion.StringParameterUseDotLiquid, both
                    // at the same Pos.
                    BindDotLiquidTextbox(
                        controlName,
                        parameter.DisplayName + ":",
                        workflowObjektklasse,
                        stringParameterProperty,
                        textBoxProperty,
                        stringParameterUseDotLiquidProperty,
                        isTextboxLiquidProperty);
                }
                else if (parameter.DataType == typeof(int))
                {
                    // Integer and floating-point parameters share _numericUpDowns. The prefixes
                    // IntParameter and DoubleParameter keep their keys apart, so Pos 1 of each
                    // kind can exist side by side.
                    var controlName = $"IntParameter{parameter.Pos}";

                    // IntProperties is typed decimal rather than int because the properties it
                    // names pass NumericUpDown.Value straight through.
                    var numericUpDownProperty = IntProperties[parameter.Pos];

                    var intParameterProperty = Aktion.IntParameters[parameter.Pos];

                    // The last argument is 0 here and 4 in the decimal/double branch; apart from
                    // the slot collections, it is the only difference between the two numeric
                    // bindings.
                    BindNumericUpDown(
                        controlName,
                        parameter.DisplayName + ":",
                        intParameterProperty,
                        numericUpDownProperty,
                        0);
                    // A NumericUpDown has a default Maximum of 100. Without raising it to
                    // int.MaxValue, integer values above 100 could not be entered. The control is
                    // fetched by the same name the binding just used.
                    _numericUpDowns[controlName].Maximum = int.MaxValue;
                }
                else if (parameter.DataType == typeof(decimal)
                    || parameter.DataType == typeof(double))
                {
                    // Both decimal and double parameters land in Aktion.DoubleParameters and
                    // DoubleParameterN. Unlike the int branch, this branch leaves Maximum
                    // unchanged.
                    var controlName = $"DoubleParameter{parameter.Pos}";

                    var numericUpDownProperty = DecimalProperties[parameter.Pos];

                    var doubleParameterProperty = Aktion.DoubleParameters[parameter.Pos];

                    BindNumericUpDown(
                        controlName,
                        parameter.DisplayName + ":",
                        doubleParameterProperty,
                        numericUpDownProperty,
                        4);
                }
                else if (parameter.DataType == typeof(DateTime))
                {
                    var controlName = $"DateTimeParameter{parameter.Pos}";

                    // Names DateTimeParameterN, which reads and writes the Value of the date-time
                    // picker registered under that same name.
                    var dateTimePickerProperty = DateTimeProperties[parameter.Pos];

                    var dateTimeParameterProperty = Aktion.DateTimeParameters[parameter.Pos];

                    BindDateTimePicker(
                        controlName,
                        parameter.DisplayName + ":",
                        dateTimeParameterProperty,
                        dateTimePickerProperty);
                }
                else if (parameter.DataType == typeof(bool))
                {
                    // A bool parameter at Pos 5, for example, becomes "BoolParameter5" and is tied
                    // to Aktion.BoolParameters[5] through the check box's Checked state.
                    var controlName = $"BoolParameter{parameter.Pos}";

                    var checkBoxProperty = BoolProperties[parameter.Pos];

                    var boolParameterProperty = Aktion.BoolParameters[parameter.Pos];

                    BindCheckBox(
                        controlName,
                        parameter.DisplayName + ":",
                        boolParameterProperty,
                        checkBoxProperty);
                }
            }
        }

        /// <summary>
        /// The workflow and the action go straight to the base class. Aktion is read from
        /// DataSource, so the action passed in has to be a cylatroAktionCustomWorkflow or the cast
        /// in Aktion throws InvalidCastException.
        /// </summary>
        public cylatroAktionCustomWorkflowKonfigurator(evneRel workflow, cylatroAktion aktion) : base(workflow, aktion)
        {
        }

        #region CustomWorkflow-Parameter

        /// <summary>
        /// DataSource is cast on every access and nothing is cached, so each use of Aktion reflects
        /// whatever DataSource holds at that moment.
        /// </summary>
        public cylatroAktionCustomWorkflow Aktion => (cylatroAktionCustomWorkflow)DataSource;

        #region String Paramter

        /// <summary>
        /// Maps each string slot 1–6 to an expression for its property. As an expression-bodied
        /// property, it returns a new dictionary each time it is read. The lambdas are expression
        /// trees, so they describe the property rather than capture its value.
        /// </summary>
        private Dictionary<int, Expression<Func<string>>> TextBoxProperties => new()
        {
            { 1, () => StringParameter1 },
            { 2, () => StringParameter2 },
            { 3, () => StringParameter3 },
            { 4, () => StringParameter4 },
            { 5, () => StringParameter5 },
            { 6, () => StringParameter6 }
        };

        /// <summary>
        /// Hidden keeps the WinForms designer from serializing this value. The getter and setter go
        /// straight to the text box stored under "StringParameter1", the same key
        /// initializeBindings builds for a string parameter at Pos 1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StringParameter1
        {
            get => _textBoxen["StringParameter1"].Text;
            set => _textBoxen["StringParameter1"].Text = value;
        }

        /// <summary>
        /// Slot 2 of six; the key "StringParameter2" must match the name built for Pos 2.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StringParameter2
        {
            get => _textBoxen["StringParameter2"].Text;
            set => _textBoxen["StringParameter2"].Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StringParameter3
        {
            get => _textBoxen["StringParameter3"].Text;
            set => _textBoxen["StringParameter3"].Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StringParameter4
        {
            get => _textBoxen["StringParameter4"].Text;
            set => _textBoxen["StringParameter4"].Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StringParameter5
        {
            get => _textBoxen["StringParameter5"].Text;
            set => _textBoxen["StringParameter5"].Text = value;
        }

        /// <summary>
        /// Slot 6 is the last string slot; a string parameter beyond Pos 6 has no property here and
        /// no dictionary entry.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string StringParameter6
        {
            get => _textBoxen["StringParameter6"].Text;
            set => _textBoxen["StringParameter6"].Text = value;
        }

        /// <summary>
        /// Parallel to TextBoxProperties with the same keys, so one Pos selects both a text and its
        /// DotLiquid flag.
        /// </summary>
        private Dictionary<int, Expression<Func<bool>>> IsTextboxLiquidProperty => new()
        {
            { 1, () => UseDotLiquidStringParameter1 },
            { 2, () => UseDotLiquidStringParameter2 },
            { 3, () => UseDotLiquidStringParameter3 },
            { 4, () => UseDotLiquidStringParameter4 },
            { 5, () => UseDotLiquidStringParameter5 },
            { 6, () => UseDotLiquidStringParameter6 }
        };

        /// <summary>
        /// The flag is looked up under "StringParameter1" in _dotLiquidDialogItems, not under this
        /// property's own name, so it belongs to the same dialog item as slot 1's text box.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidStringParameter1
        {
            get => _dotLiquidDialogItems["StringParameter1"].IsLiquidProperty;
            set => _dotLiquidDialogItems["StringParameter1"].IsLiquidProperty = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidStringParameter2
        {
            get => _dotLiquidDialogItems["StringParameter2"].IsLiquidProperty;
            set => _dotLiquidDialogItems["StringParameter2"].IsLiquidProperty = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidStringParameter3
        {
            get => _dotLiquidDialogItems["StringParameter3"].IsLiquidProperty;
            set => _dotLiquidDialogItems["StringParameter3"].IsLiquidProperty = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidStringParameter4
        {
            get => _dotLiquidDialogItems["StringParameter4"].IsLiquidProperty;
            set => _dotLiquidDialogItems["StringParameter4"].IsLiquidProperty = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidStringParameter5
        {
            get => _dotLiquidDialogItems["StringParameter5"].IsLiquidProperty;
            set => _dotLiquidDialogItems["StringParameter5"].IsLiquidProperty = value;
        }

        /// <summary>
        /// Keyed "StringParameter6", matching the text box of string slot 6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDotLiquidStringParameter6
        {
            get => _dotLiquidDialogItems["StringParameter6"].IsLiquidProperty;
            set => _dotLiquidDialogItems["StringParameter6"].IsLiquidProperty = value;
        }

        #endregion

        #region Int Parameter

        /// <summary>
        /// Integer slots 1–6. Their values are decimal because each property passes
        /// NumericUpDown.Value through unchanged.
        /// </summary>
        private Dictionary<int, Expression<Func<decimal>>> IntProperties => new()
        {
            { 1, () => IntParameter1 },
            { 2, () => IntParameter2 },
            { 3, () => IntParameter3 },
            { 4, () => IntParameter4 },
            { 5, () => IntParameter5 },
            { 6, () => IntParameter6 }
        };

        /// <summary>
        /// Reads the control keyed "IntParameter1", which is separate from "DoubleParameter1" in
        /// the same _numericUpDowns collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal IntParameter1
        {
            get => _numericUpDowns["IntParameter1"].Value;
            set => _numericUpDowns["IntParameter1"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal IntParameter2
        {
            get => _numericUpDowns["IntParameter2"].Value;
            set => _numericUpDowns["IntParameter2"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal IntParameter3
        {
            get => _numericUpDowns["IntParameter3"].Value;
            set => _numericUpDowns["IntParameter3"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal IntParameter4
        {
            get => _numericUpDowns["IntParameter4"].Value;
            set => _numericUpDowns["IntParameter4"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal IntParameter5
        {
            get => _numericUpDowns["IntParameter5"].Value;
            set => _numericUpDowns["IntParameter5"].Value = value;
        }

        /// <summary>
        /// Last integer slot; its key must match the name initializeBindings builds for an int
        /// parameter at Pos 6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal IntParameter6
        {
            get => _numericUpDowns["IntParameter6"].Value;
            set => _numericUpDowns["IntParameter6"].Value = value;
        }

        #endregion

        #region Double Parameter

        /// <summary>
        /// Floating-point slots 1–6, used for both decimal and double action parameters.
        /// </summary>
        private Dictionary<int, Expression<Func<decimal>>> DecimalProperties => new()
        {
            { 1, () => DoubleParameter1 },
            { 2, () => DoubleParameter2 },
            { 3, () => DoubleParameter3 },
            { 4, () => DoubleParameter4 },
            { 5, () => DoubleParameter5 },
            { 6, () => DoubleParameter6 }
        };

        /// <summary>
        /// Shares _numericUpDowns with the integer slots but is found under its own
        /// "DoubleParameter1" key.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal DoubleParameter1
        {
            get => _numericUpDowns["DoubleParameter1"].Value;
            set => _numericUpDowns["DoubleParameter1"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal DoubleParameter2
        {
            get => _numericUpDowns["DoubleParameter2"].Value;
            set => _numericUpDowns["DoubleParameter2"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal DoubleParameter3
        {
            get => _numericUpDowns["DoubleParameter3"].Value;
            set => _numericUpDowns["DoubleParameter3"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal DoubleParameter4
        {
            get => _numericUpDowns["DoubleParameter4"].Value;
            set => _numericUpDowns["DoubleParameter4"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal DoubleParameter5
        {
            get => _numericUpDowns["DoubleParameter5"].Value;
            set => _numericUpDowns["DoubleParameter5"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal DoubleParameter6
        {
            get => _numericUpDowns["DoubleParameter6"].Value;
            set => _numericUpDowns["DoubleParameter6"].Value = value;
        }

        #endregion

        #region DateTime Parameter

        /// <summary>
        /// DateTime slots 1–6, each naming a property over a date-time picker's Value.
        /// </summary>
        private Dictionary<int, Expression<Func<DateTime>>> DateTimeProperties => new()
        {
            { 1, () => DateTimeParameter1 },
            { 2, () => DateTimeParameter2 },
            { 3, () => DateTimeParameter3 },
            { 4, () => DateTimeParameter4 },
            { 5, () => DateTimeParameter5 },
            { 6, () => DateTimeParameter6 }
        };

        /// <summary>
        /// Reads and writes the picker stored under "DateTimeParameter1", the name built for a
        /// DateTime parameter at Pos 1.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTimeParameter1
        {
            get => _dateTimePickers["DateTimeParameter1"].Value;
            set => _dateTimePickers["DateTimeParameter1"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTimeParameter2
        {
            get => _dateTimePickers["DateTimeParameter2"].Value;
            set => _dateTimePickers["DateTimeParameter2"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTimeParameter3
        {
            get => _dateTimePickers["DateTimeParameter3"].Value;
            set => _dateTimePickers["DateTimeParameter3"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTimeParameter4
        {
            get => _dateTimePickers["DateTimeParameter4"].Value;
            set => _dateTimePickers["DateTimeParameter4"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTimeParameter5
        {
            get => _dateTimePickers["DateTimeParameter5"].Value;
            set => _dateTimePickers["DateTimeParameter5"].Value = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTimeParameter6
        {
            get => _dateTimePickers["DateTimeParameter6"].Value;
            set => _dateTimePickers["DateTimeParameter6"].Value = value;
        }

        #endregion

        #region Bool Parameter

        /// <summary>
        /// Bool slots 1–6, each naming a property over a check box's Checked state.
        /// </summary>
        private Dictionary<int, Expression<Func<bool>>> BoolProperties => new()
        {
            { 1, () => BoolParameter1 },
            { 2, () => BoolParameter2 },
            { 3, () => BoolParameter3 },
            { 4, () => BoolParameter4 },
            { 5, () => BoolParameter5 },
            { 6, () => BoolParameter6 }
        };

        /// <summary>
        /// Each bool property reads the check box registered under its own name, as built by
        /// initializeBindings in the bool branch; the designer does not serialize it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BoolParameter1
        {
            get => _checkBoxes["BoolParameter1"].Checked;
            set => _checkBoxes["BoolParameter1"].Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BoolParameter2
        {
            get => _checkBoxes["BoolParameter2"].Checked;
            set => _checkBoxes["BoolParameter2"].Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BoolParameter3
        {
            get => _checkBoxes["BoolParameter3"].Checked;
            set => _checkBoxes["BoolParameter3"].Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BoolParameter4
        {
            get => _checkBoxes["BoolParameter4"].Checked;
            set => _checkBoxes["BoolParameter4"].Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BoolParameter5
        {
            get => _checkBoxes["BoolParameter5"].Checked;
            set => _checkBoxes["BoolParameter5"].Checked = value;
        }

        /// <summary>
        /// Last bool slot; a bool parameter beyond Pos 6 finds no entry in BoolProperties.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BoolParameter6
        {
            get => _checkBoxes["BoolParameter6"].Checked;
            set => _checkBoxes["BoolParameter6"].Checked = value;
        }

        #endregion

        #endregion CustomWorkflow-Parameter
    }
}
