/*
 * Saves a form's location and size, and restores them only when the saved rectangle still fits
 * entirely inside the virtual screen. The getter hands the base class a fresh FormData snapshot.
 * The setter gets a stored snapshot, which may be null, and leaves the form untouched when it is
 * rejected.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using CYLATRO.Framework.Core.Tools.Serialization.Layout;

using melveFen.Helper.Serializer;

namespace melveFen.Classes.Serialization.Layout
{
   internal class FormLayoutSerializer : LayoutSerializerByDataBase<Form, FormLayoutSerializer.FormData>
   {
      public FormLayoutSerializer(CYLATRO.Framework.Core.Tools.Serialization.Layout.Serializer.ILayoutSerializerFactory factory, Form form, ILayoutSerializationData parentData) : base(factory, form, parentData)
      {
      }

      protected override FormData SerializationData
      {
         get
         {
            return new FormData
                   {
                      Location = Control.Location,
                      Size = Control.Size
                   };
         }
         set
         {
            // Rectangle.Contains needs full containment: on a 1920x1080 virtual screen at 0,0, a
            // saved location of 1800,100 with size 400x300 reaches x 2200, so nothing is restored.
            if (value != null && IsOnScreen(value.Location, value.Size))
            {
               Control.Location = value.Location;
               // Manual makes the form use the restored Location instead of its start position
               // rule.
               Control.StartPosition = FormStartPosition.Manual;
               Control.Size = value.Size;
            }
         }
      }

      private static bool IsOnScreen(Point location, Size size)
      {
         return SystemInformation.VirtualScreen.Contains(new Rectangle(location, size));
      }

      [Obfuscation(ApplyToMembers = true, Exclude = true, StripAfterObfuscation = true)]
      public class FormData
      {
         public Point Location;

         public Size Size;
      }
   }
}
