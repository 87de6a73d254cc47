/*
 * Lets the user pick one jallaZa in a modal GenericObjectBrowserController dialog and returns it,
 * or null unless the dialog ends with OK. The two overloads build the browser the same way except
 * for the fourth constructor argument: a fixed "%" or the caller's sku.
 */
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Browser;

public class GenericObjectBrowserWrapper
{
    public jallaZa? SelectSingleArtikel()
    {
        var browser = new GenericObjectBrowserController(
            typeof(jallaZa), 
            string.Empty, 
            false,
            "%", 
            "");
        
        // Any result other than OK, such as Cancel, returns null without reading the selection.
        if (browser.ShowDialog() != DialogResult.OK)
            return null;

        // Only the first selected jallaZa is returned; other selections are ignored, and null
        // results if none match.
        return browser.SelectedObjects.OfType<jallaZa>().FirstOrDefault();
    }
    
    public jallaZa? SelectSingleArtikel(string sku)
    {
        // Differs from the parameterless overload only in passing sku where that one passes "%".
        var browser = new GenericObjectBrowserController(
            typeof(jallaZa), 
            string.Empty, 
            false,
            sku, 
            "");
        
        if (browser.ShowDialog() != DialogResult.OK)
            return null;

        return browser.SelectedObjects.OfType<jallaZa>().FirstOrDefault();
    }
}
