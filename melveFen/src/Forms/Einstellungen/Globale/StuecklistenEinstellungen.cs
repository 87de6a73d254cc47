// Stand-in: the bill-of-materials settings tab of the old global settings dialog; the first commit does not hold this screen.
using melveFen.Models.Globale;
using privaNix;

namespace melveFen.Forms.Einstellungen.Globale
{
    public class StuecklistenEinstellungen : cylatroUserControl
    {
        public cylatroOptionsProxy OptionsDataSource { get; set; }
    }
}
