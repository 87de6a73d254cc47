#region Using Directives

using System;
using System.Linq.Expressions;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.Validation;

/// <summary>
/// Stellt eine Methode zur Überprüfung von Properties seiner ViewModel-Klasse bereit.
/// </summary>
public interface IValidatableViewModel
{
    /// <summary>
    /// Überprüft die gültigkeit der Eigenschaft.
    /// </summary>
    /// <typeparam name="T">Generische Property</typeparam>
    /// <param name="func">Lambdaausdruck des Properties</param>
    /// <returns>"" wenn das Property nicht falsch ist, ansonsten wird das Ergebnis der Prüfung zurückgegeben</returns>
    /// <example>
    /// ViewModel.Validateproperty&lt;string&gt;(() =&gt; ViewModel.Property)
    /// </example>
    string ValidateProperty<T>(Expression<Func<T>> func);
}
