/*
 * Common contract for the listing form's editor controls. It moves an AmazonItem's value in and
 * out, sets appearance, reads user input, and shows a MappingIconType icon. Its geometry, colour
 * and text members also let callers place things relative to the control on screen.
 */
using System.Drawing;
using System.Windows.Forms;
using melveFen.Classes.plattformen.AmazonListing;

namespace melveFen.Forms.Amazon.AmazonListing
{
    public interface IAmazonControl
    {
        string Name {get; set; }
        void SetWert(AmazonItem item);
        AmazonItem GetAmazonItem();
        void SetAppearance(AmazonItem item);
        void SetWithConnectedTemplateEditorAppearance();
        string GetUserInput();

        /// <summary>
        /// Name, Location, Width, PointToScreen, ClientRectangle, BackColor, ForeColor and Text
        /// match System.Windows.Forms.Control members by name and type, so a Control subclass
        /// satisfies them without extra code.
        /// </summary>
        Point Location
        {
            get;
        }

        int Width
        {
            get;
        }

        Point PointToScreen(Point point);

        Rectangle ClientRectangle
        {
            get;
        }
        /// <summary>
        /// SetMappingIconTo sits next to a settable MappingIconType property, so the icon state can
        /// be changed through either one.
        /// </summary>
        void SetMappingIconTo(MappingIconType mappingIconType);
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        string Text { get; set; }
        MappingIconType MappingIconType { get; set; }
    }
}
