namespace CYLATRO.Framework.Api.Attributes
{
    /// <summary>
    /// The release status (e.g. "Stable", "Beta") of an API operation.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class)]
    public sealed class ReleaseStatusAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReleaseStatusAttribute"/> class.
        /// </summary>
        /// <param name="status">The release status.</param>
        public ReleaseStatusAttribute(string status)
        {
            Status = status;
        }

        /// <summary>
        /// Gets the release status.
        /// </summary>
        public string Status { get; }
    }
}
