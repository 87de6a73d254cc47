namespace talteNor
{
  /// <summary>
  /// Item-Klasse wird von den DropDowns im frmOverlayContrls benutzt.
  /// </summary>
  public class cylatroComboBoxItem
  {
    #region Felder
    private string cName;
    private string cValue;
    private string cNameInDatenbank;
    private string cTabelleInDatenbank;
    private bool bNetto;
    #endregion

    #region Eigenschaften
    /// <summary>
    /// Name des Objekts kostenlos (frei),...
    /// </summary>
    public string Name
    {
      get
      {
        return cName;
      }
      set
      {
        cName = value;
      }
    }
    /// <summary>
    /// der Wert des Objekts
    /// --> meist bereits die Speicherung als ID ... falls nicht kann auch diese Eigenschaft so genutzt werden
    /// meist der Wert, welcher dann in die datenbank gesichert wird (in Zusammenhang mit NameInDatenbank, TabelleInDatenbank)
    /// </summary>
    public string Value
    {
      get
      {
        return cValue;
      }
      set
      {
        cValue = value;
      }
    }
    /// <summary>
    /// Name des Datenbankfeldes...
    /// </summary>
    public string NameInDatenbank
    {
      get
      {
        return cNameInDatenbank;
      }
      set
      {
        cNameInDatenbank = value;
      }
    }
    /// <summary>
    /// Tabelle in der es zu finden ist...
    /// </summary>
    public string TabelleInDatenbank
    {
      get
      {
        return cTabelleInDatenbank;
      }
      set
      {
        cTabelleInDatenbank = value;
      }
    }
    /// <summary>
    /// Preisintervalle gibt es jetzt kein Brutto / Netto mehr sondern Kundengrp - ...
    /// </summary>
    public bool Netto
    {
      get
      {
        return bNetto;
      }
      set
      {
        bNetto = value;
      }
    }

    #endregion

    #region Konstruktoren
    /// <summary>
    /// Konstruktor für das cylatroComboBoxItem
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    public cylatroComboBoxItem(string name, string value)
    {
      cName = name;
      cValue = value;
    }
    /// <summary>
    /// Konstruktor für das cylatroComboBoxItem
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    /// <param name="netto"></param>
    public cylatroComboBoxItem(string name, string value, bool netto)
    {
      cName = name;
      cValue = value;
      bNetto = netto;
    }
    /// <summary>
    /// Konstruktor für das cylatroComboBoxItem
    /// </summary>
    /// <param name="name"></param>
    /// <param name="value"></param>
    /// <param name="netto"></param>
    /// <param name="NameInDatenbank"></param>
    /// <param name="TabelleInDatenbank"></param>
    public cylatroComboBoxItem(string name, string value, bool netto, string NameInDatenbank, string TabelleInDatenbank)
    {
      cName = name;
      cValue = value;
      bNetto = netto;
      cNameInDatenbank = NameInDatenbank;
      cTabelleInDatenbank = TabelleInDatenbank;
    }
    #endregion

    #region Methoden
    #region toString
    /// <summary>
    /// The combo box shows this text for the item, so it must be the display name and not the
    /// value.
    /// </summary>
    public override string ToString()
    {
      return cName;
    }

    #endregion
    #endregion
  }
}
