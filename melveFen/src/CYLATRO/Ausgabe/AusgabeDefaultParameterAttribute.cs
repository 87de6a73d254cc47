using System;

namespace CYLATRO.Ausgabe
{
    /// <summary>
    /// Names on a business object's type the field that holds a standard value of its output, e.g. the customer's mail
    /// address as <see cref="AusgabeStandardParameter.Empfaenger"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class AusgabeDefaultParameterAttribute : Attribute
    {
        public AusgabeDefaultParameterAttribute(AusgabeStandardParameter ausgabeStandardParameter, string fullname)
        {
            AusgabeStandardParameter = ausgabeStandardParameter;
            Fullname = fullname;
        }

        public AusgabeStandardParameter AusgabeStandardParameter { get; }

        /// <summary>The field's full name, as the templates name it.</summary>
        public string Fullname { get; }
    }
}
