using System;

namespace CYLATRO.Wawi.ArtikelVerwaltung.Contracts.Properties
{
    /// <summary>
    /// Marks a member that is used without being named in code (by binding or by convention).
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class UsedImplicitlyAttribute : Attribute
    {
    }
}
