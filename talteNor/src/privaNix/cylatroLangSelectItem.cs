/*
 * Language entry for the language combo box, which keeps the ISO code and default flag beside the
 * display text, id and bitmap handed to the base item.
 */
using System.Drawing;
using lanvaFen;


namespace privaNix
{
    /// <summary>
    /// Listen Eintrag wenn eine ComboBox Instanz von cylatroLangSelect abgeleitet ist.
    /// </summary>
    public class cylatroLangSelectItem : cylatroComboBoxItem
    {
        /// <summary>
        /// Initialize also uses this ISO code to load the flag bitmap from resources.
        /// </summary>
        private string _iso;

        public string ISO
        {
            get { return this._iso; }
            set { this._iso = value; }
        }

        /// <summary>
        /// True when the row's nStandard is 1. Initialize then records this item's index as
        /// DefaultIndex.
        /// </summary>
        private bool _default;
        public bool Default
        {
            get { return this._default; }
            set { this._default = value; }
        }

        public cylatroLangSelectItem(int id, string iso, string text, bool def, Bitmap bitmap) : base(text, id, bitmap, false)
        {
            this._iso = iso;
            this._default = def;
        }
    }
}
