using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CYLATRO.Mvvm.ViewModels
{
    /// <summary>
    /// Property notification with validation rules: each rule is asked for a property by its name; the first
    /// failing rule's message is the property's error, which WPF shows through <see cref="IDataErrorInfo"/>.
    /// </summary>
    public abstract class ViewModelValidationBase : CYLATRO.Mvvm.ViewModel.ViewModelBase, IDataErrorInfo
    {
        private readonly List<Func<string, PropertyValidationResult>> _validationRules = new List<Func<string, PropertyValidationResult>>();
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

        /// <summary>
        /// Adds a rule that checks the property whose name it is given.
        /// </summary>
        protected void AddValidationRule(Func<string, PropertyValidationResult> rule)
        {
            _validationRules.Add(rule);
        }

        /// <summary>
        /// Checks every property with the rules; true when none fails.
        /// </summary>
        public bool Validate()
        {
            _errors.Clear();
            foreach (var property in GetType().GetProperties().Select(p => p.Name))
            {
                ValidateProperty(property);
            }

            return _errors.Count == 0;
        }

        string IDataErrorInfo.Error => string.Join(Environment.NewLine, _errors.Values);

        string IDataErrorInfo.this[string columnName] => ValidateProperty(columnName);

        private string ValidateProperty(string propertyName)
        {
            _errors.Remove(propertyName);
            var failed = _validationRules.Select(rule => rule(propertyName)).FirstOrDefault(r => r != null && !r.IsValid);
            if (failed != null)
            {
                _errors[propertyName] = failed.ErrorMessage;
            }

            return failed?.ErrorMessage;
        }
    }
}
