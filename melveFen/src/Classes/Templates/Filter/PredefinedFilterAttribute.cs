/*
 * Attaches a name, code and description to a method; one method may carry several, and overrides
 * do not inherit them.
 */
using System;

namespace melveFen.Classes.Templates.Filter
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    internal class PredefinedFilterAttribute : Attribute
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
