/*
 * Event arguments carrying one text value, fixed by the constructor; Text has no setter, so the
 * value cannot change afterwards.
 */
using System;

namespace talteNor.cylatroListViewEx.Filter
{
    public class cylatroTextChanged : System.EventArgs
    {
        private string cText = "";
        public string Text
        {
            get
            {
                return cText;
            }
        }

        public cylatroTextChanged(string Text)
        {
            this.cText = Text;
        }
    }

}
