using System;
using System.Linq.Expressions;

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
        public static void ArgumentNotNull(this object value, string parameterName = null)
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }

        /// <summary>
        /// Throws <see cref="ArgumentNullException"/>, named after the member that the expression
        /// reads, when the expression yields null.
        /// </summary>
        public static void ArgumentNotNull<T>(Expression<Func<T>> argument)
        {
            if (argument.Compile()() == null)
            {
                throw new ArgumentNullException((argument.Body as MemberExpression)?.Member.Name);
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

        /// <summary>
        /// Throws <see cref="ArgumentOutOfRangeException"/> when the value is zero or less.
        /// </summary>
        public static void ArgumentPositive(int value, string parameterName = null)
        {
            if (value <= 0)
            {
                throw new ArgumentOutOfRangeException(parameterName, value, "The value must be positive.");
            }
        }
    }
}
