using System;

namespace CYLATRO.Framework.Core.Tools.Attributes
{
    /// <summary>
    /// The property must hold a value (not null, not empty, not its type's default such as 0); <see cref="Message"/> tells
    /// the user what to enter.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RequireAttribute : Attribute
    {
        public RequireAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; }

        /// <summary>Whether the value counts as given.</summary>
        public bool IsSatisfiedBy(object value)
        {
            if (value == null || value is string text && text.Length == 0)
            {
                return false;
            }

            var type = value.GetType();
            return !type.IsValueType || !value.Equals(Activator.CreateInstance(type));
        }
    }
}
