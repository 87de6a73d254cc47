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

    //Delegate für Text Clear passiert
    public delegate void cylatroClearClickedEventHandler(object sender, EventArgs e);

    //Delegate für Enter bei Suchergebnis gewählt
    public delegate void cylatroResultFoundEventHandler(cylatroResultFound e);

    //Delegate für die Keydown Event
    public delegate void cylatroKeyDownPressedEventHandler(cylatroKeyDownPressed e);

    //Delegate für die Keyup Event
    public delegate void cylatroKeyUpPressedEventHandler(cylatroKeyUpPressed e);

    //Delegate für WLPatz gefunden Event
    public delegate void cylatroWarenLagerPlatzGefundenEventHandler(cylatroWarenLagerPlatzGefunden e);

    /// <summary>
    /// Raised when a category is selected.
    /// </summary>
    public delegate void cylatroKategorieSelectedEventHandler(cylatroKategorieSelected e);
    #endregion
}
