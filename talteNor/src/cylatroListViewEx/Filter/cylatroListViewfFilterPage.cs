using System;
using System.Windows.Forms;

namespace talteNor.cylatroListViewEx.Filter
{
    #region Enums
    
    /// <summary>
    /// Möglichkeiten des SearchFilters Vordefinierte Blöcke
    /// </summary>
    public enum SearchFilterMode
    {
        /// <summary>
        /// Predefined search blocks; None applies no predefined block.
        /// </summary>
        None,
        Artikel,
        Bestellung,
        Lieferant,
        Kunde,
        Lieferschein
    }
    #endregion

    #region Delegates

    //Delegate für Text geändert
    public delegate void TextChangedEventHandler(cylatroTextChanged e);

    #endregion
}
