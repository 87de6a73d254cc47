using System;

namespace prireTec.Attributes
{
    /// <summary>
    /// Kennzeichnet eine Klasse oder Eigenschaft, deren Werte nur im Speicher stehen und in keine Tabelle geschrieben werden.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class VirtualMemberAttribute : Attribute
    {
    }
}
