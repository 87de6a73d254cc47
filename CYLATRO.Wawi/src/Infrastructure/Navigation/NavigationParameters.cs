using System.Collections.Generic;

namespace CYLATRO.Infrastructure.Navigation
{
    /// <summary>
    /// The values handed to the view that a navigation leads to.
    /// </summary>
    public sealed class NavigationParameters : Dictionary<string, object>
    {
        /// <summary>No values.</summary>
        public static NavigationParameters Empty => new NavigationParameters();
    }
}
