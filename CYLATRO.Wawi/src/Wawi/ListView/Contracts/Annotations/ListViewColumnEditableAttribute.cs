using System;

namespace CYLATRO.Wawi.ListView.Contracts.Annotations
{
    /// <summary>
    /// The column's cell can be edited where the row's property <see cref="PropertyName"/> is true.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewColumnEditableAttribute : Attribute
    {
        public ListViewColumnEditableAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }
}
