/*
 * Stores template variables in a case-insensitive dictionary, keying each by its DisplayName
 * attribute or else its full type name, and registers each added object's type with TemplateEngine
 * first.
 */
using System;
using System.ComponentModel;
using melveFen.Classes.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Classes.Templates.Variables
{
    class VariablesCollection : Dictionary<string, object>
    {
        public VariablesCollection() : base(StringComparer.InvariantCultureIgnoreCase) { }

        public void Add(
            object oVariable)
        {
            // The renderer reads only registered types' members, as a workflow's objects are registered.
            TemplateEngine.RegisterSafeType(oVariable.GetType());
            // A duplicate name makes Add throw after the type is already registered.
            Add(GetName(oVariable), oVariable);
        }

        internal TypeTree TypeTree
        {
            // Builds a fresh TypeTree on every read.
            get { return new TypeTree(this); }
        }


        private static string GetName(
            object oObject)
        {
            AttributeCollection lAttributes = TypeDescriptor.GetAttributes(oObject);

            DisplayNameAttribute oDisplayName = lAttributes.OfType<DisplayNameAttribute>().FirstOrDefault();
            if (oDisplayName == null)
            {
                // Full type name, namespace included.
                return oObject.GetType().ToString();
            }

            return oDisplayName.DisplayName;
        }
    }
}
