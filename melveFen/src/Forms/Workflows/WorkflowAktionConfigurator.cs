using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Attributes;
using cyteVo;
using melveFen.Workflows.Core;
using melveFen.Workflows.Aktionen;
using melveFen.Workflows.KonfigurationItems;
using prireTec.classes.solsaTec;
using talteNor;

namespace melveFen.Forms.Workflows;

/// <summary>
/// The settings panel of a workflow action: each setting is a row of a label and a control, bound to a property of
/// the action. The control shows the action's value once the bindings are made, and each change of the control is
/// written back into the action.
/// </summary>
public class WorkflowAktionConfigurator : UserControl
{
    /// <summary>The number fields of the settings, by their name.</summary>
    protected readonly Dictionary<string, NumericUpDown> _numericUpDowns = new Dictionary<string, NumericUpDown>();

    /// <summary>The check boxes of the settings, by their name.</summary>
    protected readonly Dictionary<string, CheckBox> _checkBoxes = new Dictionary<string, CheckBox>();

    /// <summary>The property pickers of the settings, by their name.</summary>
    protected readonly Dictionary<string, WorkflowPropertiesComboBox> _workflowPropertiesComboBox = new Dictionary<string, WorkflowPropertiesComboBox>();

    /// <summary>The lists of choices of the settings, by their name.</summary>
    protected readonly Dictionary<string, ComboBox> _comboBoxen = new Dictionary<string, ComboBox>();

    /// <summary>The labels of the rows, by the name of their control.</summary>
    protected readonly Dictionary<string, Label> _labels = new Dictionary<string, Label>();

    /// <summary>The date fields by name.</summary>
    protected readonly Dictionary<string, DateTimePicker> _dateTimePickers = new Dictionary<string, DateTimePicker>();

    /// <summary>The text fields of the template settings, by their name.</summary>
    protected readonly Dictionary<string, TextBox> _textBoxen = new Dictionary<string, TextBox>();

    /// <summary>The template settings (text and switch), by their name.</summary>
    protected readonly Dictionary<string, DotLiquidDialogItem> _dotLiquidDialogItems = new Dictionary<string, DotLiquidDialogItem>();

    /// <summary>The binding source of the panel; a panel hands it its action once its rows are filled.</summary>
    protected readonly BindingSource oBinder = new BindingSource();

    private readonly TableLayoutPanel _zeilen = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

    /// <summary>Reads each control's value into the action.</summary>
    private readonly List<Action> _uebernehmen = new List<Action>();

    public WorkflowAktionConfigurator(evneRel workflow, cylatroAktion aktion)
    {
        Workflow = workflow;
        DataSource = aktion;
        _zeilen.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        _zeilen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
        Controls.Add(_zeilen);

        initializeBindings();
        foreach (var uebernehmen in _uebernehmen)
        {
            uebernehmen();
        }
    }

    /// <summary>The workflow the action belongs to.</summary>
    public evneRel Workflow { get; }

    /// <summary>The action whose settings are shown.</summary>
    public cylatroAktion DataSource { get; }

    /// <summary>A bound control changed, and its value is written into the action.</summary>
    public event EventHandler OnControlChanged;

    /// <summary>Makes the rows of the settings; the derived panels add theirs after the base's.</summary>
    protected virtual void initializeBindings()
    {
    }

    /// <summary>
    /// A number field for the action's property; it shows the action's value with the decimals given.
    /// </summary>
    protected void BindNumericUpDown(string name, string labeltext, Expression<Func<decimal>> aktionProperty,
        Expression<Func<decimal>> configuratorProperty, int decimalPlaces)
    {
        var numericUpDown = new NumericUpDown
        {
            Name = name,
            DecimalPlaces = decimalPlaces,
            Minimum = decimal.MinValue,
            Maximum = decimal.MaxValue,
            Dock = DockStyle.Fill
        };
        _numericUpDowns[name] = numericUpDown;
        AddRow(labeltext, numericUpDown);
        Bind(aktionProperty, configuratorProperty, handler => numericUpDown.ValueChanged += handler);
    }

    /// <summary>A check box for the action's yes/no property.</summary>
    protected void BindCheckBox(string name, string labeltext, Expression<Func<bool>> aktionProperty,
        Expression<Func<bool>> configuratorProperty)
    {
        var checkBox = new CheckBox { Name = name, AutoSize = true };
        _checkBoxes[name] = checkBox;
        AddRow(labeltext, checkBox);
        Bind(aktionProperty, configuratorProperty, handler => checkBox.CheckedChanged += handler);
    }

    /// <summary>A date and time field for the action's date property.</summary>
    protected void BindDateTimePicker(string name, string labeltext, Expression<Func<DateTime>> aktionProperty,
        Expression<Func<DateTime>> configuratorProperty)
    {
        var dateTimePicker = new DateTimePicker { Name = name, Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Dock = DockStyle.Fill };
        _dateTimePickers[name] = dateTimePicker;
        AddRow(labeltext, dateTimePicker);
        Bind(aktionProperty, configuratorProperty, handler => dateTimePicker.ValueChanged += handler);
    }

    /// <summary>
    /// A list of choices for the action's property; the helper gives the choices and their values, the last
    /// expression names the member of a choice that is shown.
    /// </summary>
    protected void BindCombobox<TItem, TValue>(string name, string labeltext, Expression<Func<TValue>> aktionProperty,
        Expression<Func<TValue>> configuratorProperty, ComboBoxBindingHelper<TItem, TValue> bindingHelper,
        Expression<Func<string>> displayMember)
    {
        var comboBox = CreateCombobox(name, labeltext);
        _comboBoxen[name] = comboBox;
        bindingHelper.Bind(comboBox, ((MemberExpression)displayMember.Body).Member.Name);
        Bind(aktionProperty, configuratorProperty, handler => comboBox.SelectedIndexChanged += handler);
    }

    /// <summary>
    /// A property path of the action (<see cref="WorkflowPropertiesComboBox.NodePath"/>), picked among the properties of
    /// the workflow's object whose <see cref="VisibleAttribute"/> names one of the modes.
    /// </summary>
    protected void BindWorkflowPropertiesComboBox(string name, string labeltext, Expression<Func<string>> aktionProperty,
        Expression<Func<string>> configuratorProperty, VisibleAttributeModes modes = VisibleAttributeModes.All)
    {
        var comboBox = new WorkflowPropertiesComboBox(modes)
        {
            Name = name,
            Dock = DockStyle.Fill,
            WorkflowObject = evneRelObjektList.Instance.GetWorkflowObjektTyp(Workflow.WorkflowObjectId)
        };
        _workflowPropertiesComboBox[name] = comboBox;
        AddRow(labeltext, comboBox);
        Bind(aktionProperty, configuratorProperty, handler => comboBox.PropertyNodeChanged += handler);
    }

    /// <summary>
    /// A text of the action that may be a template: a text field for it and a check box whether the action renders it
    /// against the object of the event; both write straight into the action.
    /// </summary>
    protected void BindDotLiquid(string name, string labeltext, Expression<Func<string>> aktionProperty,
        Expression<Func<bool>> useDotLiquidProperty, Expression<Func<string>> scriptProperty)
    {
        var text = Property(scriptProperty);
        var useDotLiquid = Property(useDotLiquidProperty);
        var textBox = new TextBox { Name = name, Dock = DockStyle.Fill, Text = (string)text.Property.GetValue(text.Owner()) };
        var checkBox = new CheckBox { Name = name + "DotLiquid", Text = "DotLiquid", AutoSize = true, Checked = (bool)useDotLiquid.Property.GetValue(useDotLiquid.Owner()) };
        textBox.TextChanged += (sender, e) => text.Property.SetValue(text.Owner(), textBox.Text);
        checkBox.CheckedChanged += (sender, e) => useDotLiquid.Property.SetValue(useDotLiquid.Owner(), checkBox.Checked);
        var zeile = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, WrapContents = false };
        zeile.Controls.Add(textBox);
        zeile.Controls.Add(checkBox);
        AddRow(labeltext, zeile);
    }

    /// <summary>
    /// A text of the action that may be a template rendered against the object of the event (of the class
    /// <paramref name="workflowObjektTyp"/>): its text field and its switch, each bound to the panel's and the action's
    /// properties.
    /// </summary>
    protected void BindDotLiquidTextbox(string name, string labeltext, Type workflowObjektTyp, Expression<Func<string>> aktionProperty,
        Expression<Func<string>> configuratorProperty, Expression<Func<bool>> aktionUseDotLiquidProperty,
        Expression<Func<bool>> configuratorUseDotLiquidProperty)
    {
        var item = new DotLiquidDialogItem { Name = name, Dock = DockStyle.Fill };
        _textBoxen[name] = item.stringTextBox;
        _dotLiquidDialogItems[name] = item;
        AddRow(labeltext, item);
        Bind(aktionProperty, configuratorProperty, handler => item.stringTextBox.TextChanged += handler);
        Bind(aktionUseDotLiquidProperty, configuratorUseDotLiquidProperty, handler => item.IsLiquidChanged += handler);
    }

    /// <summary>
    /// Keys of records of <paramref name="objektTyp"/> for the action's property, separated by ";": a text field for them,
    /// and a button that picks the records in the object browser (several, where asked) and writes the values of the
    /// column that <paramref name="schluessel"/> names into the field; below them a line of text of the panel's
    /// (<paramref name="labelName"/>).
    /// </summary>
    protected void BindObjectBrowserDialog(string name, string labeltext, Type objektTyp, Expression<Func<string>> schluessel,
        Expression<Func<string>> aktionProperty, Expression<Func<string>> configuratorProperty, string buttontext,
        bool mehrfachauswahl, string labelName)
    {
        var spalte = (MemberExpression)(schluessel.Body is MethodCallExpression aufruf ? aufruf.Object : schluessel.Body);
        var textBox = new TextBox { Name = name, Width = 200 };
        var button = new Button { Name = name + "Button", Text = buttontext, AutoSize = true };
        button.Click += (sender, e) =>
        {
            var browser = new ControllerClasses.Browser.GenericObjectBrowserController(objektTyp, string.Empty, mehrfachauswahl);
            if (browser.ShowDialog(this) == DialogResult.OK && browser.SelectedObjects.Count > 0)
            {
                textBox.Text = string.Join(";", browser.SelectedObjects.Select(objekt => objektTyp.GetProperty(spalte.Member.Name).GetValue(objekt)));
            }
        };
        _textBoxen[name] = textBox;
        var zeile = new FlowLayoutPanel { Name = name, AutoSize = true, Dock = DockStyle.Fill, WrapContents = false };
        zeile.Controls.Add(textBox);
        zeile.Controls.Add(button);
        AddRow(labeltext, zeile);
        var label = new Label { Name = labelName, AutoSize = true };
        _labels[labelName] = label;
        AddCustomControl(label, false);
        Bind(aktionProperty, configuratorProperty, handler => textBox.TextChanged += handler);
    }

    /// <summary>A row of a label (its text aligned as given, bold where asked) and a control that shows no setting.</summary>
    protected void AddControlWithLabel(string labeltext, string name, Control control, bool bold, System.Drawing.ContentAlignment alignment)
    {
        control.Name = name;
        AddRow(labeltext, control);
        _labels[name].TextAlign = alignment;
        if (bold)
        {
            _labels[name].Font = new System.Drawing.Font(_labels[name].Font, System.Drawing.FontStyle.Bold);
        }
    }

    /// <summary>A line of text over both columns; bold where it is to stand out.</summary>
    protected void AddLabel(string text, string name, bool bold)
    {
        var label = new Label { Name = name, Text = text, AutoSize = true };
        if (bold)
        {
            label.Font = new System.Drawing.Font(label.Font, System.Drawing.FontStyle.Bold);
        }

        _zeilen.Controls.Add(label);
        _zeilen.SetColumnSpan(label, 2);
    }

    /// <summary>A control of the panel's own (a button that opens a dialog of the settings) in a row over both columns; filling it, where asked.</summary>
    protected void AddCustomControl(Control control, bool fuellen)
    {
        if (fuellen)
        {
            control.Dock = DockStyle.Fill;
        }

        _zeilen.Controls.Add(control);
        _zeilen.SetColumnSpan(control, 2);
    }

    /// <summary>The panel changed the action's settings itself (through a dialog): as a change of a bound control.</summary>
    protected void DataChanged(cylatroAktion aktion)
    {
        OnControlChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Lays the rows out again and paints the panel anew, once rows were shown or hidden.</summary>
    protected void ForceRedraw()
    {
        _zeilen.PerformLayout();
        Invalidate(true);
        Update();
    }

    /// <summary>A row with a list of choices to pick one from.</summary>
    protected virtual ComboBox CreateCombobox(string id, string labeltext)
    {
        var comboBox = new ComboBox { Name = id, DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        AddRow(labeltext, comboBox);
        return comboBox;
    }

    private void AddRow(string labeltext, Control control)
    {
        var label = new Label { Text = labeltext, AutoSize = true, Anchor = AnchorStyles.Left };
        _labels[control.Name] = label;
        _zeilen.Controls.Add(label);
        _zeilen.Controls.Add(control);
    }

    /// <summary>
    /// Once all rows are made, the panel's property gets the action's value; then every change of the control sets
    /// the panel's property anew and writes it into the action's.
    /// </summary>
    private void Bind<T>(Expression<Func<T>> aktionProperty, Expression<Func<T>> configuratorProperty, Action<EventHandler> onChange)
    {
        var aktionWert = Property(aktionProperty);
        var panelWert = Property(configuratorProperty);
        bool geladen = false;
        _uebernehmen.Add(() =>
        {
            panelWert.Property.SetValue(panelWert.Owner(), aktionWert.Property.GetValue(aktionWert.Owner()));
            geladen = true;
        });
        onChange((sender, e) =>
        {
            if (geladen)
            {
                // The panel's property is set to the control's value too: a panel may show or fill other rows on it.
                var wert = panelWert.Property.GetValue(panelWert.Owner());
                if (panelWert.Property.CanWrite)
                {
                    panelWert.Property.SetValue(panelWert.Owner(), wert);
                }

                aktionWert.Property.SetValue(aktionWert.Owner(), wert);
                OnControlChanged?.Invoke(this, EventArgs.Empty);
            }
        });
    }

    /// <summary>The property that the expression reads, and the object it reads it from.</summary>
    private static (PropertyInfo Property, Func<object> Owner) Property<T>(Expression<Func<T>> expression)
    {
        var member = (MemberExpression)expression.Body;
        var owner = Expression.Lambda<Func<object>>(Expression.Convert(member.Expression, typeof(object))).Compile();
        return ((PropertyInfo)member.Member, owner);
    }
}
