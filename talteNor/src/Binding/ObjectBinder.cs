using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Forms;
using lanvaFen.Reflection;

namespace talteNor.Binding
{
    /// <summary>
    /// Shows the properties of a data object in the properties of a control: each bound control property takes the
    /// value of its data property when the data source is set and whenever the data object reports that property
    /// changed, on the control's thread. A value the control refuses is shown on the error provider.
    /// </summary>
    public class ObjectBinder<TControl, TData>
        where TControl : Control where TData : class
    {
        private readonly TControl _control;
        private readonly ErrorProvider _errorProvider;
        private readonly List<KeyValuePair<PropertyInfo, PropertyInfo>> _bindings = new List<KeyValuePair<PropertyInfo, PropertyInfo>>();
        private readonly List<KeyValuePair<PropertyInfo, Action>> _auswahlBindings = new List<KeyValuePair<PropertyInfo, Action>>();
        private TData _dataSource;
        private bool _transferring;
        private bool _fehlerAngezeigt;

        public ObjectBinder(TControl control, ErrorProvider errorProvider)
        {
            _control = control;
            _errorProvider = errorProvider;
        }

        public TData DataSource
        {
            get => _dataSource;
            set
            {
                if (_dataSource is INotifyPropertyChanged bisher)
                {
                    bisher.PropertyChanged -= DataSourceOnPropertyChanged;
                }

                _dataSource = value;
                if (_dataSource == null)
                {
                    return;
                }

                // A data object that reports no changes (a list's data source with plain flags) shows its values once.
                if (_dataSource is INotifyPropertyChanged neu)
                {
                    neu.PropertyChanged += DataSourceOnPropertyChanged;
                }

                foreach (var binding in _bindings)
                {
                    Transfer(binding);
                }
                foreach (var binding in _auswahlBindings)
                {
                    binding.Value();
                }
            }
        }

        public void Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, Expression<Func<TControl, TProp>> controlProperty)
        {
            var binding = new KeyValuePair<PropertyInfo, PropertyInfo>(PropertyAccessHelper<TData>.GetPropertyInfo(dataProperty),
                PropertyAccessHelper<TControl>.GetPropertyInfo(controlProperty));
            _bindings.Add(binding);
            if (_dataSource != null)
            {
                Transfer(binding);
            }
        }

        /// <summary>
        /// Binds as <see cref="Bind{TProp}(Expression{Func{TData, TProp}}, Expression{Func{TControl, TProp}})"/>; an edit in
        /// one of <paramref name="controls"/> writes the control property back to the data property.
        /// </summary>
        public void Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, Expression<Func<TControl, TProp>> controlProperty, params Control[] controls)
        {
            Bind(dataProperty, controlProperty);
            var binding = _bindings[_bindings.Count - 1];
            EventHandler zurueckschreiben = (sender, e) =>
            {
                if (_dataSource != null && !_transferring)
                {
                    binding.Key.SetValue(_dataSource, binding.Value.GetValue(_control));
                }
            };
            foreach (var control in controls)
            {
                if (control is RadioButton radioButton)
                {
                    radioButton.CheckedChanged += zurueckschreiben;
                }
                else if (control is CheckBox checkBox)
                {
                    checkBox.CheckedChanged += zurueckschreiben;
                }
                else
                {
                    // A choice box's edit is its choice; its text need not change with it.
                    if (control is ComboBox comboBox)
                    {
                        comboBox.SelectedIndexChanged += zurueckschreiben;
                    }

                    control.TextChanged += zurueckschreiben;
                }
            }
        }

        /// <summary>
        /// Binds a choice box: it offers the data object's <paramref name="items"/>, shown by <paramref name="displayMember"/>, and
        /// chooses the data property's value; a choice made writes the data property back.
        /// </summary>
        public void Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, ComboBox comboBox, Expression<Func<TData, IEnumerable<TProp>>> items, string displayMember)
        {
            var property = PropertyAccessHelper<TData>.GetPropertyInfo(dataProperty);
            var liste = items.Compile();
            Action transfer = null;
            transfer = () =>
            {
                if (comboBox.InvokeRequired)
                {
                    comboBox.BeginInvoke(transfer);
                    return;
                }

                _transferring = true;
                try
                {
                    comboBox.DisplayMember = displayMember;
                    comboBox.DataSource = liste(_dataSource).ToList();
                    comboBox.SelectedItem = property.GetValue(_dataSource);
                }
                finally
                {
                    _transferring = false;
                }
            };
            comboBox.SelectedIndexChanged += (sender, e) =>
            {
                if (_dataSource != null && !_transferring && comboBox.SelectedItem != null)
                {
                    property.SetValue(_dataSource, comboBox.SelectedItem);
                }
            };
            _auswahlBindings.Add(new KeyValuePair<PropertyInfo, Action>(property, transfer));
            if (_dataSource != null)
            {
                transfer();
            }
        }

        /// <summary>
        /// Binds a search box: it shows the data property's search; a search run in the box writes the box's search back.
        /// </summary>
        public void Bind<TProp>(Expression<Func<TData, TProp>> dataProperty, privaNix.CustomizableSearchTextBox searchBox)
        {
            var property = PropertyAccessHelper<TData>.GetPropertyInfo(dataProperty);
            Action transfer = null;
            transfer = () =>
            {
                if (searchBox.InvokeRequired)
                {
                    searchBox.BeginInvoke(transfer);
                    return;
                }

                _transferring = true;
                try
                {
                    searchBox.Parameter = property.GetValue(_dataSource) as prireTec.BusinessLayer.SearchParameter;
                }
                finally
                {
                    _transferring = false;
                }
            };
            searchBox.Search += (sender, e) =>
            {
                if (_dataSource != null && !_transferring)
                {
                    property.SetValue(_dataSource, searchBox.Parameter);
                }
            };
            _auswahlBindings.Add(new KeyValuePair<PropertyInfo, Action>(property, transfer));
            if (_dataSource != null)
            {
                transfer();
            }
        }

        /// <summary>
        /// Binds a check box to a data property of type bool: the box shows the value, a tick writes it back.
        /// </summary>
        public void Bind(Expression<Func<TData, bool>> dataProperty, CheckBox checkBox)
        {
            var property = PropertyAccessHelper<TData>.GetPropertyInfo(dataProperty);
            Action transfer = null;
            transfer = () =>
            {
                if (checkBox.InvokeRequired)
                {
                    checkBox.BeginInvoke(transfer);
                    return;
                }

                _transferring = true;
                try
                {
                    checkBox.Checked = (bool)property.GetValue(_dataSource);
                }
                finally
                {
                    _transferring = false;
                }
            };
            checkBox.CheckedChanged += (sender, e) =>
            {
                if (_dataSource != null && !_transferring)
                {
                    property.SetValue(_dataSource, checkBox.Checked);
                }
            };
            _auswahlBindings.Add(new KeyValuePair<PropertyInfo, Action>(property, transfer));
            if (_dataSource != null)
            {
                transfer();
            }
        }

        private void DataSourceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (var binding in _auswahlBindings)
            {
                if (string.IsNullOrEmpty(e.PropertyName) || binding.Key.Name == e.PropertyName)
                {
                    binding.Value();
                }
            }
            foreach (var binding in _bindings)
            {
                if (string.IsNullOrEmpty(e.PropertyName) || binding.Key.Name == e.PropertyName)
                {
                    Transfer(binding);
                }
            }
        }

        private void Transfer(KeyValuePair<PropertyInfo, PropertyInfo> binding)
        {
            if (_control.InvokeRequired)
            {
                _control.BeginInvoke((MethodInvoker)(() => Transfer(binding)));
                return;
            }

            _transferring = true;
            try
            {
                binding.Value.SetValue(_control, binding.Key.GetValue(_dataSource));
                // Only a shown error is cleared: the error provider then attaches nothing to a control that never had
                // one (mono's attaches its icon window to the control's parent, which a TabControl refuses for a page).
                if (_fehlerAngezeigt)
                {
                    _errorProvider?.SetError(_control, string.Empty);
                    _fehlerAngezeigt = false;
                }
            }
            catch (TargetInvocationException ex)
            {
                _errorProvider?.SetError(_control, ex.InnerException?.Message ?? ex.Message);
                _fehlerAngezeigt = true;
            }
            finally
            {
                _transferring = false;
            }
        }
    }
}
