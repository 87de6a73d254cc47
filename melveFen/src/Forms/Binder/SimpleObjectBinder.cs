using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using privaNix;
using privaNix.Binding;
using talteNor.Actions;

namespace melveFen.Forms.Binder
{
    /// <summary>
    /// Keeps properties of a data object and the controls that show them in step: a new data object or its
    /// PropertyChanged writes the values into the controls, an edit in a bound control writes the value back into the
    /// data object. A value the data object refuses is shown at the control through the error provider.
    /// </summary>
    /// <typeparam name="TData">is the type of the bound data object.</typeparam>
    public class SimpleObjectBinder<TData> where TData : class, INotifyPropertyChanged
    {
        private readonly Control _control;
        private readonly ErrorProvider _errorProvider;
        private readonly List<BoundProperty> _bindings = new List<BoundProperty>();
        private TData _dataSource;

        /// <summary>
        /// Initializes a new instance of <see cref="SimpleObjectBinder{TData}"/>.
        /// </summary>
        /// <param name="control">is the control whose own properties the old-style bindings read and write.</param>
        /// <param name="errorProvider">shows the errors of refused values.</param>
        public SimpleObjectBinder(Control control, ErrorProvider errorProvider)
        {
            _control = control;
            _errorProvider = errorProvider;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SimpleObjectBinder{TData}"/> that shows no errors.
        /// </summary>
        public SimpleObjectBinder(Control control)
            : this(control, null)
        {
        }

        /// <summary>
        /// The bound data object; setting it writes all its bound values into the controls and enables the control.
        /// </summary>
        public TData DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource != null)
                {
                    _dataSource.PropertyChanged -= DataSourceOnPropertyChanged;
                }

                _dataSource = value;
                if (_dataSource != null)
                {
                    _dataSource.PropertyChanged += DataSourceOnPropertyChanged;
                    // A control that waits disabled for its data object (as its designer leaves it) is usable once it has one.
                    _control.Enabled = true;
                }

                foreach (BoundProperty binding in _bindings)
                {
                    WriteToControl(binding);
                }
            }
        }

        /// <summary>
        /// Binds a data property to the value of <paramref name="control"/>: Checked of a check box or radio button,
        /// Value of a numeric field or date picker, the data source of a control that shows the value (a user control of
        /// a part of the data), the [BindingTarget] property of another control, else the Value of a bindable control
        /// (IBindableControl), else its Text.
        /// Returns the binder, so that several bindings can follow one another.
        /// </summary>
        public SimpleObjectBinder<TData> Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, Control control)
        {
            if (control is IViewFor<TProp> view)
            {
                Bind(dataProperty, view);
                return this;
            }

            PropertyInfo oTarget = GetValueProperty(control);
            Add(GetMemberName(dataProperty), () => oTarget.GetValue(control), v => oTarget.SetValue(control, Convert(v, oTarget.PropertyType)), control);
            return this;
        }

        /// <summary>
        /// Binds a data property to a combo box that shows the keys of <paramref name="options"/> and stores their values.
        /// </summary>
        public void Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, ComboBox comboBox, IDictionary<string, TProp> options)
        {
            comboBox.Items.Clear();
            comboBox.Items.AddRange(options.Keys.Cast<object>().ToArray());
            Add(
                GetMemberName(dataProperty),
                () => comboBox.SelectedItem is string sKey && options.TryGetValue(sKey, out TProp value) ? value : default(TProp),
                v => comboBox.SelectedItem = options.FirstOrDefault(o => Equals(o.Value, Convert(v, typeof(TProp)))).Key,
                comboBox);
        }

        /// <summary>
        /// Binds a data property to a group of radio buttons: the checked button's value is stored, the button of the
        /// stored value is checked.
        /// </summary>
        public void Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, RadioButtonValueGroup<TProp>[] radioButtons)
        {
            Add(
                GetMemberName(dataProperty),
                () => radioButtons.Where(r => r.RadioButton.Checked).Select(r => r.Value).FirstOrDefault(),
                v =>
                {
                    foreach (RadioButtonValueGroup<TProp> oGroup in radioButtons)
                    {
                        oGroup.RadioButton.Checked = Equals(oGroup.Value, Convert(v, typeof(TProp)));
                    }
                },
                radioButtons.Select(r => (Control)r.RadioButton).ToArray());
        }

        /// <summary>
        /// Binds a data property to a property of the binder's own control, named by lambdas such as
        /// <c>() =&gt; DataSource.Name</c> and <c>() =&gt; this.Name</c>; edits in <paramref name="controls"/> write it back.
        /// </summary>
        public SimpleObjectBinder<TData> Bind<TProp>(Expression<Func<TProp>> baseSelector, Expression<Func<TProp>> propertySelector, params Control[] controls)
        {
            Bind(GetMemberName(baseSelector), (PropertyInfo)((MemberExpression)StripConvert(propertySelector.Body)).Member, controls);
            return this;
        }

        /// <summary>
        /// Binds a data property to a property of the binder's own control of another type (a number shown as the member
        /// of an enum); the value is converted each way.
        /// </summary>
        public SimpleObjectBinder<TData> Bind(Expression<Func<object>> dataProperty, Expression<Func<object>> controlProperty, params Control[] controls)
        {
            Bind(GetMemberName(dataProperty), (PropertyInfo)((MemberExpression)StripConvert(controlProperty.Body)).Member, controls);
            return this;
        }

        /// <summary>
        /// Binds the data property named <paramref name="dataProperty"/> to the property <paramref name="controlProperty"/>
        /// of the binder's own control; edits in <paramref name="controls"/> write it back, without them it is shown only.
        /// </summary>
        public void Bind(string dataProperty, PropertyInfo controlProperty, params Control[] controls)
        {
            Add(dataProperty, () => controlProperty.GetValue(_control), v => controlProperty.SetValue(_control, Convert(v, controlProperty.PropertyType)), controls).WritesBackChoice = true;
        }

        /// <summary>
        /// Binds a data property to a combo box that offers the list <paramref name="availableValues"/> of the data object, each
        /// shown by its <paramref name="displayMember"/>; the chosen item is stored.
        /// </summary>
        public void Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, ComboBox comboBox, Expression<Func<TData, IList<TProp>>> availableValues, string displayMember)
        {
            Func<TData, IList<TProp>> fValues = availableValues.Compile();
            comboBox.DisplayMember = displayMember;
            Add(
                GetMemberName(dataProperty),
                () => comboBox.SelectedItem is TProp value ? value : default(TProp),
                v =>
                {
                    comboBox.DataSource = _dataSource == null ? null : fValues(_dataSource);
                    comboBox.SelectedItem = v;
                },
                comboBox);
        }

        /// <summary>
        /// Binds a data property to the data source of <paramref name="view"/>, which shows the value.
        /// </summary>
        public void Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, IViewFor<TProp> view)
        {
            Add(GetMemberName(dataProperty), () => view.DataSource, v => view.DataSource = (TProp)v);
        }

        /// <summary>
        /// Binds an action to buttons and menu items: a click runs it, and they are enabled while it is.
        /// </summary>
        public void Bind(BaseAction action, params object[] controls)
        {
            action.Bind(controls);
        }

        /// <summary>
        /// Enables <paramref name="controls"/> only while <paramref name="checkBox"/> is checked.
        /// </summary>
        public void BindEnabled(CheckBox checkBox, params Control[] controls)
        {
            new CheckBoxBinder(checkBox).Bind(controls);
        }

        /// <summary>
        /// Writes the value that the controls of the data property named by a lambda such as <c>() =&gt; DataSource.Name</c>
        /// show into the data object now, as an edit in them would; for a value that code put into a control.
        /// </summary>
        public void ManualSyncToObject<TProp>(Expression<Func<TProp>> dataProperty)
        {
            string cProperty = GetMemberName(dataProperty);
            foreach (BoundProperty binding in _bindings.Where(b => b.DataProperty == cProperty).ToList())
            {
                WriteToDataSource(binding, _control);
            }
        }

        private BoundProperty Add(string dataProperty, Func<object> readControl, Action<object> writeControl, params Control[] controls)
        {
            var binding = new BoundProperty(dataProperty, readControl, writeControl);
            _bindings.Add(binding);
            foreach (Control oControl in controls)
            {
                SubscribeChanged(oControl, (sender, e) => WriteToDataSource(binding, (Control)sender));
            }

            WriteToControl(binding);
            return binding;
        }

        private void DataSourceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (BoundProperty binding in _bindings.Where(b => string.IsNullOrEmpty(e.PropertyName) || b.DataProperty == e.PropertyName))
            {
                WriteToControl(binding);
            }
        }

        private void WriteToControl(BoundProperty binding)
        {
            if (_dataSource == null)
            {
                return;
            }
            if (binding.Updating)
            {
                binding.Changed = true;
                return;
            }

            binding.Updating = true;
            try
            {
                binding.WriteControl(GetDataProperty(binding).GetValue(_dataSource));
            }
            finally
            {
                binding.Updating = false;
            }
        }

        private void WriteToDataSource(BoundProperty binding, Control source)
        {
            if (_dataSource == null || binding.Updating)
            {
                return;
            }

            binding.Changed = false;
            binding.Updating = true;
            try
            {
                PropertyInfo oProperty = GetDataProperty(binding);
                oProperty.SetValue(_dataSource, Convert(binding.ReadControl(), oProperty.PropertyType));
                _errorProvider?.SetError(source, string.Empty);
            }
            catch (Exception ex) when (ex is TargetInvocationException || ex is ArgumentException || ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                _errorProvider?.SetError(source, (ex.InnerException ?? ex).Message);
            }
            finally
            {
                binding.Updating = false;
            }

            // A choice in a combo box that the data object took up (it announced the change) goes back through the
            // binder's control's property, whose setter may do more than select it (show the chosen product's panel).
            if (binding.Changed && binding.WritesBackChoice && source is ComboBox)
            {
                binding.Changed = false;
                WriteToControl(binding);
            }
        }

        private PropertyInfo GetDataProperty(BoundProperty binding)
        {
            return _dataSource.GetType().GetProperty(binding.DataProperty, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?? throw new MissingMemberException(_dataSource.GetType().Name, binding.DataProperty);
        }

        private static PropertyInfo GetValueProperty(Control control)
        {
            switch (control)
            {
                case CheckBox _:
                    return typeof(CheckBox).GetProperty(nameof(CheckBox.Checked));
                case RadioButton _:
                    return typeof(RadioButton).GetProperty(nameof(RadioButton.Checked));
                case NumericUpDown _:
                    return typeof(NumericUpDown).GetProperty(nameof(NumericUpDown.Value));
                case DateTimePicker _:
                    return typeof(DateTimePicker).GetProperty(nameof(DateTimePicker.Value));
            }

            return control.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                       .FirstOrDefault(p => p.IsDefined(typeof(BindingTargetAttribute), true))
                   ?? control.GetType().GetInterfaces()
                             .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IBindableControl<>))?.GetProperty(nameof(IBindableControl<object>.Value))
                   ?? typeof(Control).GetProperty(nameof(Control.Text));
        }

        /// <summary>
        /// Calls <paramref name="handler"/> whenever the user changes the value of <paramref name="control"/>.
        /// </summary>
        private static void SubscribeChanged(Control control, EventHandler handler)
        {
            switch (control)
            {
                case CheckBox oCheckBox:
                    oCheckBox.CheckedChanged += handler;
                    return;
                case RadioButton oRadioButton:
                    oRadioButton.CheckedChanged += handler;
                    return;
                case NumericUpDown oNumeric:
                    oNumeric.ValueChanged += handler;
                    return;
                case DateTimePicker oPicker:
                    oPicker.ValueChanged += handler;
                    return;
                case ComboBox oComboBox when oComboBox.DropDownStyle == ComboBoxStyle.DropDownList:
                    oComboBox.SelectedIndexChanged += handler;
                    return;
                case IBindableControl oBindable:
                    oBindable.ValueChanged += (sender, e) => handler(sender, e);
                    return;
            }

            PropertyInfo oTarget = GetValueProperty(control);
            EventInfo oEvent = control.GetType().GetEvent(oTarget.Name + "Changed");
            if (oEvent != null && oEvent.EventHandlerType == typeof(EventHandler))
            {
                oEvent.AddEventHandler(control, handler);
            }
            else
            {
                control.TextChanged += handler;
            }
        }

        private static object Convert(object value, Type targetType)
        {
            Type oType = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (value == null || value is DBNull)
            {
                return oType.IsValueType && oType == targetType ? Activator.CreateInstance(oType) : null;
            }

            if (oType.IsInstanceOfType(value))
            {
                return value;
            }

            if (oType.IsEnum)
            {
                return value is string sValue ? Enum.Parse(oType, sValue) : Enum.ToObject(oType, value);
            }

            return System.Convert.ChangeType(value, oType, System.Globalization.CultureInfo.CurrentCulture);
        }

        private static string GetMemberName(LambdaExpression property)
        {
            return ((MemberExpression)StripConvert(property.Body)).Member.Name;
        }

        private static Expression StripConvert(Expression expression)
        {
            return expression is UnaryExpression oUnary && oUnary.NodeType == ExpressionType.Convert ? oUnary.Operand : expression;
        }

        /// <summary>
        /// One bound data property with the accessors of its control value.
        /// </summary>
        private sealed class BoundProperty
        {
            public BoundProperty(string dataProperty, Func<object> readControl, Action<object> writeControl)
            {
                DataProperty = dataProperty;
                ReadControl = readControl;
                WriteControl = writeControl;
            }

            public string DataProperty { get; }

            public Func<object> ReadControl { get; }

            public Action<object> WriteControl { get; }

            public bool Updating { get; set; }

            /// <summary>The data object announced a change of the property while the control's value was written into it.</summary>
            public bool Changed { get; set; }

            /// <summary>The property is one of the binder's control's own, whose setter the choice goes back through.</summary>
            public bool WritesBackChoice { get; set; }
        }
    }
}
