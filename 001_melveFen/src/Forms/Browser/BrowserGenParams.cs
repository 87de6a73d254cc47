// Stand-in: the settings of the picker for articles, customers and supplier articles; the first commit does not hold this screen.

namespace melveFen.Forms.Browser
{
    public class BrowserGenParams
    {
        public BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode eReturnMode)
        {
            ReturnMode = eReturnMode;
        }

        public BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode eReturnMode, bool isMergeButtonVisible, bool isMergeButtonEnabled, BrowserGen.jallaZaLagerAktiv eLagerAktiv, bool treeViewVisible, bool overviewVisible, string c1 = "", bool b5 = false, bool b6 = false, int n1 = -1, bool b7 = false, int n2 = 0)
        {
            ReturnMode = eReturnMode;
        }

        public BrowserGen.jallaZaBrowserReturnMode ReturnMode { get; }
    }
}
