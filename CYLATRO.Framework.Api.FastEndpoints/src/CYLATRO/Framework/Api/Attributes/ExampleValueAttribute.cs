namespace CYLATRO.Framework.Api.Attributes
{
    /// <summary>
    /// The example value of a property shown in the API description.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class ExampleValueAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExampleValueAttribute"/> class.
        /// </summary>
        /// <param name="value">The example value.</param>
        public ExampleValueAttribute(object value)
        {
            Value = value;
        }

        /// <summary>
        /// Gets the example value.
        /// </summary>
        public object Value { get; }
    }
}
