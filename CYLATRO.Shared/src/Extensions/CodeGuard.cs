using System;

namespace CYLATRO.Shared.Extensions
{
    /// <summary>
    /// Checks of method arguments.
    /// </summary>
    public static class CodeGuard
    {
        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> when the value is null.
        /// </summary>
        public static void ArgumentNotNull(object value, string parameterName)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> when the value is null and
        /// <see cref="ArgumentException"/> when it is empty.
        /// </summary>
        public static void ArgumentNotNullOrEmpty(string value, string parameterName)
        {
            ArgumentNotNull(value, parameterName);

            if (value.Length == 0)
            {
                throw new ArgumentException("The value must not be empty.", parameterName);
            }
        }
    }
}
