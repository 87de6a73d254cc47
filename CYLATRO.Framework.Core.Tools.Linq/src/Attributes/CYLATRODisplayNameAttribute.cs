using System;
using System.ComponentModel;

namespace CYLATRO.Framework.Core.Tools.Attributes
{
    /// <summary>
    /// The name under which the property is shown; read like a <see cref="DisplayNameAttribute"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Event)]
    public sealed class CYLATRODisplayNameAttribute : DisplayNameAttribute
    {
        public CYLATRODisplayNameAttribute(string displayName)
            : base(displayName)
        {
        }
    }
}
