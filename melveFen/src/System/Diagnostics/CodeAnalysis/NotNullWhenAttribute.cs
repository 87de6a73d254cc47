namespace System.Diagnostics.CodeAnalysis
{
    /// <summary>
    /// The nullable analysis attribute of .NET Core 3.0 (an out value is not null when the method returns the given
    /// value), for the net48 build: the referenced assemblies hold it only as internal (the eBay user messages' parser).
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = false)]
    internal sealed class NotNullWhenAttribute : Attribute
    {
        public NotNullWhenAttribute(bool returnValue)
        {
            ReturnValue = returnValue;
        }

        public bool ReturnValue { get; }
    }
}
