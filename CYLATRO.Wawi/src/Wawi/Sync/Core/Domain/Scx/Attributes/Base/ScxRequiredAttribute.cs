using System.Collections;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Attributes.Base
{
    /// <summary>
    /// The member must hold a value: not null, no blank text and no empty list (the attribute's name is chosen; no file
    /// names a concrete one).
    /// </summary>
    public sealed class ScxRequiredAttribute : ScxRequiredAbstractAttribute
    {
        public override bool IsValid(object value)
        {
            switch (value)
            {
                case null:
                    return false;
                case string text:
                    return !string.IsNullOrWhiteSpace(text);
                case ICollection list:
                    return list.Count > 0;
                default:
                    return true;
            }
        }
    }
}
