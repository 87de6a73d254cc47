using System;

namespace CYLATRO.Wawi.Sync.Core.Domain.Scx.Attributes.Base
{
    /// <summary>
    /// Marks a member of an SCX event that the event's processing needs; the SCX validation service
    /// (<c>ScxValidationService</c>) drops an event whose marked member holds no valid value (in no file, written from the
    /// order creation that validates with it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public abstract class ScxRequiredAbstractAttribute : Attribute
    {
        /// <summary>Whether <paramref name="value"/> is a valid value of the marked member.</summary>
        public abstract bool IsValid(object value);
    }
}
