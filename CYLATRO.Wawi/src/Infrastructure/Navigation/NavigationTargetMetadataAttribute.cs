using System;

namespace CYLATRO.Infrastructure.Navigation
{
    /// <summary>
    /// Marks a view model as a target a navigator can go to, under the name of <see cref="TargetType" />.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NavigationTargetMetadataAttribute : Attribute
    {
        public NavigationTargetMetadataAttribute(Type targetType)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; }
    }
}
