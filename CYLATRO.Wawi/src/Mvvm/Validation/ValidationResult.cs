namespace CYLATRO.Mvvm.Validation
{
    /// <summary>
    /// The outcome of a validation.
    /// </summary>
    public class ValidationResult
    {
    }
}
