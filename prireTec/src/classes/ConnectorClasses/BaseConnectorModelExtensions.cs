namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The length check of <see cref="BaseConnectorModel"/> in the form that some savers call (the message as an out value).
    /// </summary>
    public static class BaseConnectorModelExtensions
    {
        /// <summary>Whether every text of the entity fits its length; otherwise the message names the texts that are too long.</summary>
        public static bool StringLengthsAreValid(this BaseConnectorModel model, out string message)
        {
            message = string.Empty;
            return model.StringLengthsAreValid(ref message);
        }
    }
}
