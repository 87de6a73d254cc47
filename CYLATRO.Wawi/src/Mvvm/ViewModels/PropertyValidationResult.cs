namespace CYLATRO.Mvvm.ViewModels
{
    /// <summary>
    /// The outcome of a validation rule for a property: <see cref="Success"/>, or the property with its error.
    /// </summary>
    public class PropertyValidationResult
    {
        public static readonly PropertyValidationResult Success = new PropertyValidationResult(null, null);

        public PropertyValidationResult(string propertyName, string errorMessage)
        {
            PropertyName = propertyName;
            ErrorMessage = errorMessage;
        }

        public string PropertyName { get; }

        public string ErrorMessage { get; }

        public bool IsValid => ErrorMessage == null;
    }
}
