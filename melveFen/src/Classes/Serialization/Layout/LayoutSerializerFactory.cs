/*
 * Picks the layout serializer for a UI object by testing its type in a fixed order, and falls back
 * to the base factory otherwise. An object that supplies its own serializer wins over every type
 * test. Some objects get no serializer at all, which is signalled by returning null.
 */
using CYLATRO.Common.Forms.ListView;

using melveFen.Helper.Serializer;

using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Serialization.Layout;
using CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer;
using privaNix;

namespace melveFen.Classes.Serialization.Layout;

internal class LayoutSerializerFactory : LayoutSerializerFactoryBase
{
   public override ILayoutSerializer GetSerializer(Object control, ILayoutSerializationData data)
   {
      if (control == null)
      {
         return null;
      }

      if (control is ILayoutSerializable serializableControl)
      {
         return serializableControl.GetLayoutSerializer(this, data);
      }

      if (control is Form form)
      {
         // Dialogs of this type get the generic Form serializer instead of FormLayoutSerializer
         // and its on-screen location and size handling.
         if (form is cylatroDialog)
         {
            return new LayoutSerializer<Form>(this, form, data);
         }

         return new FormLayoutSerializer(this, form, data);
      }

      // TabPage derives from Panel, so this test must stay above the Panel test, or tab pages
      // would get the generic serializer.
      if (control is TabPage tabPage)
      {
         return new TabPageLayoutSerializer(this, tabPage, data);
      }

      if (control is TabControl tabControl)
      {
         return new TabControlLayoutSerializer(this, tabControl, data);
      }

      if (control is DataListView dataListView)
      {
         return new ListViewLayoutSerializer(this, dataListView, data);
      }

      if (control is DataTreeView dataTreeView)
      {
         return new TreeViewLayoutSerializer(this, dataTreeView, data);
      }

      if (control is SplitContainer splitContainer)
      {
         return new SplitContainerLayoutSerializer(this, splitContainer, data);
      }

      if (control is Panel || control is GroupBox || control is cylatroUserControl)
      {
         return new LayoutSerializer<Control>(this, (Control)control, data);
      }
         
      string controlNamespace = control.GetType().Namespace ?? string.Empty;
      // Namespace may be null for types in the global namespace, so an empty string is used instead.
      if (controlNamespace.StartsWith("System."))
      {
         return null;
      }

      if (controlNamespace.Contains("talteNor") || 
          controlNamespace.Contains("privaNix") ||
          controlNamespace.Contains("talteNorWPF"))
      {
         return null;
      }

      return base.GetSerializer(control, data);
   }
}
