using System;

namespace CYLATRO.Shared.Extensions
{
    public static class UriExtensions
    {
        /// <summary>
        /// The address under which a navigator reaches the content of the view model <typeparamref name="T" />:
        /// <c>navigation:</c> followed by the view model's full type name.
        /// </summary>
        public static Uri GetNavigationUriOf<T>()
        {
            return new Uri("navigation:" + typeof(T).FullName);
        }
    }
}
