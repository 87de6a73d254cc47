#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

/// <summary>
/// Grundlage der ViewModels der Versandeinstellungen: meldet geänderte Eigenschaften und prüft eine Eigenschaft gegen die
/// Validierungsattribute, die sie trägt.
/// </summary>
public abstract class ValidatableViewModelBase : INotifyPropertyChanged, IValidatableViewModel
{
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Meldet die Änderung der Eigenschaft <paramref name="propertyName"/> (ohne Angabe: die aufrufende).
    /// </summary>
    protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Meldet die Änderung der Eigenschaft, die <paramref name="property"/> liest.
    /// </summary>
    protected void RaisePropertyChanged<T>(Expression<Func<T>> property)
    {
        RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
    }

    /// <summary>
    /// Meldet die Änderung der genannten Eigenschaften; ohne Namen die aller Eigenschaften.
    /// </summary>
    protected void RaisePropertiesChanged(params string[] propertyNames)
    {
        if (propertyNames.Length == 0)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        foreach (string propertyName in propertyNames)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <inheritdoc />
    public string ValidateProperty<T>(Expression<Func<T>> func)
    {
        var member = (MemberExpression)(func.Body is UnaryExpression unary ? unary.Operand : func.Body);
        var property = (PropertyInfo)member.Member;
        var context = new ValidationContext(this) { MemberName = property.Name };
        var results = new List<ValidationResult>();
        Validator.TryValidateProperty(property.GetValue(this), context, results);
        return string.Join(Environment.NewLine, results.Select(result => result.ErrorMessage));
    }

    /// <summary>
    /// Prüft alle Eigenschaften gegen ihre Validierungsattribute; wahr, wenn keine einen Fehler hat.
    /// </summary>
    public virtual bool Validate()
    {
        return Validator.TryValidateObject(this, new ValidationContext(this), new List<ValidationResult>(), true);
    }
}
