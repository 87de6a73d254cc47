namespace melveFen.Forms.Einkaufsverwaltung.Resources {
  /// <summary>
  ///   Eine stark typisierte Ressourcenklasse zum Nachschlagen von lokalisierten Zeichenfolgen usw.
  /// </summary>
  // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert.
  // Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
  // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
  // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class EinkaufResources {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal EinkaufResources() {
    }
    
    /// <summary>
    ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Einkaufsverwaltung.Resources.EinkaufResources", typeof(EinkaufResources).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    
    /// <summary>
    ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle Ressourcenlookups, die diese stark typisierte
    ///   Ressourcenklasse verwenden.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Abteilung ähnelt.
    /// </summary>
    public static string ListViewColumn_Abteilung {
      get {
        return ResourceManager.GetString("ListViewColumn.Abteilung", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Adresszusatz ähnelt.
    /// </summary>
    public static string ListViewColumn_Adresszusatz {
      get {
        return ResourceManager.GetString("ListViewColumn.Adresszusatz", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Alter der Bestellung in Tagen ähnelt.
    /// </summary>
    public static string ListViewColumn_Alter_Der_Bestellung_In_Tagen {
      get {
        return ResourceManager.GetString("ListViewColumn.Alter_Der_Bestellung_In_Tagen", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Anlagebenutzer ähnelt.
    /// </summary>
    public static string ListViewColumn_Anlagebenutzer {
      get {
        return ResourceManager.GetString("ListViewColumn.Anlagebenutzer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Anmerkung ähnelt.
    /// </summary>
    public static string ListViewColumn_Anmerkung {
      get {
        return ResourceManager.GetString("ListViewColumn.Anmerkung", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Anrede ähnelt.
    /// </summary>
    public static string ListViewColumn_Anrede {
      get {
        return ResourceManager.GetString("ListViewColumn.Anrede", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Artikelname ähnelt.
    /// </summary>
    public static string ListViewColumn_Artikelname {
      get {
        return ResourceManager.GetString("ListViewColumn.Artikelname", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Artikelnummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Artikelnummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Artikelnummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Belegdatum ähnelt.
    /// </summary>
    public static string ListViewColumn_Belegdatum {
      get {
        return ResourceManager.GetString("ListViewColumn.Belegdatum", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Bereits geliefert ähnelt.
    /// </summary>
    public static string ListViewColumn_Bereits_Geliefert {
      get {
        return ResourceManager.GetString("ListViewColumn.Bereits_Geliefert", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigt ähnelt.
    /// </summary>
    public static string ListViewColumn_Bestaetigt {
      get {
        return ResourceManager.GetString("ListViewColumn.Bestaetigt", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Bestellmenge ähnelt.
    /// </summary>
    public static string ListViewColumn_Bestellmenge {
      get {
        return ResourceManager.GetString("ListViewColumn.Bestellmenge", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Bestellnummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Bestellnummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Bestellnummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Betrag Währung Lieferant ähnelt.
    /// </summary>
    public static string ListViewColumn_Betrag_Waehrung_Lieferant {
      get {
        return ResourceManager.GetString("ListViewColumn.Betrag_Waehrung_Lieferant", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Bezahlt am ähnelt.
    /// </summary>
    public static string ListViewColumn_Bezahlt_Am {
      get {
        return ResourceManager.GetString("ListViewColumn.Bezahlt_Am", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Bezugs Auftrag Nummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Bezugs_Auftrag_Nummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Bezugs_Auftrag_Nummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Bundesland ähnelt.
    /// </summary>
    public static string ListViewColumn_Bundesland {
      get {
        return ResourceManager.GetString("ListViewColumn.Bundesland", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Druck am ähnelt.
    /// </summary>
    public static string ListViewColumn_Druck_Am {
      get {
        return ResourceManager.GetString("ListViewColumn.Druck_Am", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Druckanmerkung ähnelt.
    /// </summary>
    public static string ListViewColumn_Druckanmerkung {
      get {
        return ResourceManager.GetString("ListViewColumn.Druckanmerkung", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Bestellnummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Eigene_Bestellnummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Eigene_Bestellnummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Kundennummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Eigene_Kundennummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Eigene_Kundennummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Rechnungsnummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Eigene_Rechnungsnummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Eigene_Rechnungsnummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Einheit ähnelt.
    /// </summary>
    public static string ListViewColumn_Einheit {
      get {
        return ResourceManager.GetString("ListViewColumn.Einheit", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die EK Brutto ähnelt.
    /// </summary>
    public static string ListViewColumn_EK_Brutto {
      get {
        return ResourceManager.GetString("ListViewColumn.EK_Brutto", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die EK Brutto Gesamt ähnelt.
    /// </summary>
    public static string ListViewColumn_EK_Brutto_Gesamt {
      get {
        return ResourceManager.GetString("ListViewColumn.EK_Brutto_Gesamt", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die EK Netto ähnelt.
    /// </summary>
    public static string ListViewColumn_EK_Netto {
      get {
        return ResourceManager.GetString("ListViewColumn.EK_Netto", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die EK Netto Durchschnitt ähnelt.
    /// </summary>
    public static string ListViewColumn_EK_Netto_Durchschnitt {
      get {
        return ResourceManager.GetString("ListViewColumn.EK_Netto_Durchschnitt", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die EK Netto Gesamt ähnelt.
    /// </summary>
    public static string ListViewColumn_EK_Netto_Gesamt {
      get {
        return ResourceManager.GetString("ListViewColumn.EK_Netto_Gesamt", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die eMail ähnelt.
    /// </summary>
    public static string ListViewColumn_EMail {
      get {
        return ResourceManager.GetString("ListViewColumn.EMail", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die eMail am ähnelt.
    /// </summary>
    public static string ListViewColumn_EMail_Am {
      get {
        return ResourceManager.GetString("ListViewColumn.EMail_Am", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt am ähnelt.
    /// </summary>
    public static string ListViewColumn_Erstellt_Am {
      get {
        return ResourceManager.GetString("ListViewColumn.Erstellt_Am", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Export am ähnelt.
    /// </summary>
    public static string ListViewColumn_Export_Am {
      get {
        return ResourceManager.GetString("ListViewColumn.Export_Am", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Fax ähnelt.
    /// </summary>
    public static string ListViewColumn_Fax {
      get {
        return ResourceManager.GetString("ListViewColumn.Fax", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Fax am ähnelt.
    /// </summary>
    public static string ListViewColumn_Fax_Am {
      get {
        return ResourceManager.GetString("ListViewColumn.Fax_Am", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
    /// </summary>
    public static string ListViewColumn_Firma {
      get {
        return ResourceManager.GetString("ListViewColumn.Firma", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Firmenzusatz ähnelt.
    /// </summary>
    public static string ListViewColumn_Firmenzusatz {
      get {
        return ResourceManager.GetString("ListViewColumn.Firmenzusatz", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Fremdbelegnummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Fremdbelegnummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Fremdbelegnummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Gesamtmenge ähnelt.
    /// </summary>
    public static string ListViewColumn_Gesamtmenge {
      get {
        return ResourceManager.GetString("ListViewColumn.Gesamtmenge", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die HAN ähnelt.
    /// </summary>
    public static string ListViewColumn_HAN {
      get {
        return ResourceManager.GetString("ListViewColumn.HAN", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
    /// </summary>
    public static string ListViewColumn_Hinweis {
      get {
        return ResourceManager.GetString("ListViewColumn.Hinweis", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die CYLATRO Fulfillment ähnelt.
    /// </summary>
    public static string ListViewColumn_CYLATRO_Fulfillment {
      get {
        return ResourceManager.GetString("ListViewColumn.CYLATRO_Fulfillment", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
    /// </summary>
    public static string ListViewColumn_Kommentar {
      get {
        return ResourceManager.GetString("ListViewColumn.Kommentar", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Komuliert ähnelt.
    /// </summary>
    public static string ListViewColumn_Komuliert {
      get {
        return ResourceManager.GetString("ListViewColumn.Komuliert", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Kontakt ähnelt.
    /// </summary>
    public static string ListViewColumn_Kontakt {
      get {
        return ResourceManager.GetString("ListViewColumn.Kontakt", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Kunde Firma ähnelt.
    /// </summary>
    public static string ListViewColumn_Kunde_Firma {
      get {
        return ResourceManager.GetString("ListViewColumn.Kunde_Firma", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Kunde Name ähnelt.
    /// </summary>
    public static string ListViewColumn_Kunde_Name {
      get {
        return ResourceManager.GetString("ListViewColumn.Kunde_Name", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Kunde Vorname ähnelt.
    /// </summary>
    public static string ListViewColumn_Kunde_Vorname {
      get {
        return ResourceManager.GetString("ListViewColumn.Kunde_Vorname", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Kundennummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Kundennummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Kundennummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lager ähnelt.
    /// </summary>
    public static string ListViewColumn_Lager {
      get {
        return ResourceManager.GetString("ListViewColumn.Lager", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Land ähnelt.
    /// </summary>
    public static string ListViewColumn_Land {
      get {
        return ResourceManager.GetString("ListViewColumn.Land", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lieferanschrift ähnelt.
    /// </summary>
    public static string ListViewColumn_Lieferanschrift {
      get {
        return ResourceManager.GetString("ListViewColumn.Lieferanschrift", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant ähnelt.
    /// </summary>
    public static string ListViewColumn_Lieferant {
      get {
        return ResourceManager.GetString("ListViewColumn.Lieferant", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant Artikelname ähnelt.
    /// </summary>
    public static string ListViewColumn_Lieferant_Artikelname {
      get {
        return ResourceManager.GetString("ListViewColumn.Lieferant_Artikelname", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant Artikelnummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Lieferant_Artikelnummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Lieferant_Artikelnummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant Name ähnelt.
    /// </summary>
    public static string ListViewColumn_Lieferant_Name {
      get {
        return ResourceManager.GetString("ListViewColumn.Lieferant_Name", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lieferant Vorname ähnelt.
    /// </summary>
    public static string ListViewColumn_Lieferant_Vorname {
      get {
        return ResourceManager.GetString("ListViewColumn.Lieferant_Vorname", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lieferantennummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Lieferantennummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Lieferantennummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lieferantenwaehrung ähnelt.
    /// </summary>
    public static string ListViewColumn_Lieferantenwaehrung {
      get {
        return ResourceManager.GetString("ListViewColumn.Lieferantenwaehrung", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Lieferdatum ähnelt.
    /// </summary>
    public static string ListViewColumn_Lieferdatum {
      get {
        return ResourceManager.GetString("ListViewColumn.Lieferdatum", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Menge ähnelt.
    /// </summary>
    public static string ListViewColumn_Menge {
      get {
        return ResourceManager.GetString("ListViewColumn.Menge", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Menge Geliefert ähnelt.
    /// </summary>
    public static string ListViewColumn_Menge_Geliefert {
      get {
        return ResourceManager.GetString("ListViewColumn.Menge_Geliefert", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Mobil ähnelt.
    /// </summary>
    public static string ListViewColumn_Mobil {
      get {
        return ResourceManager.GetString("ListViewColumn.Mobil", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die MwSt ähnelt.
    /// </summary>
    public static string ListViewColumn_MwSt {
      get {
        return ResourceManager.GetString("ListViewColumn.MwSt", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die MwSt in Prozent ähnelt.
    /// </summary>
    public static string ListViewColumn_MwSt_In_Prozent {
      get {
        return ResourceManager.GetString("ListViewColumn.MwSt_In_Prozent", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Nummer Position ähnelt.
    /// </summary>
    public static string ListViewColumn_Nummer_Position {
      get {
        return ResourceManager.GetString("ListViewColumn.Nummer_Position", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Ort ähnelt.
    /// </summary>
    public static string ListViewColumn_Ort {
      get {
        return ResourceManager.GetString("ListViewColumn.Ort", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die PLZ ähnelt.
    /// </summary>
    public static string ListViewColumn_PLZ {
      get {
        return ResourceManager.GetString("ListViewColumn.PLZ", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Position Komuliert ähnelt.
    /// </summary>
    public static string ListViewColumn_Position_Komuliert {
      get {
        return ResourceManager.GetString("ListViewColumn.Position_Komuliert", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Preisanfrage-Nr. ähnelt.
    /// </summary>
    public static string ListViewColumn_PreisanfrageNr {
      get {
        return ResourceManager.GetString("ListViewColumn.PreisanfrageNr", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Prozent Geliefert ähnelt.
    /// </summary>
    public static string ListViewColumn_Prozent_Geliefert {
      get {
        return ResourceManager.GetString("ListViewColumn.Prozent_Geliefert", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Rechnungsnummer ähnelt.
    /// </summary>
    public static string ListViewColumn_Rechnungsnummer {
      get {
        return ResourceManager.GetString("ListViewColumn.Rechnungsnummer", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Sprache Lieferanten ähnelt.
    /// </summary>
    public static string ListViewColumn_Sprache_Lieferanten {
      get {
        return ResourceManager.GetString("ListViewColumn.Sprache_Lieferanten", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
    /// </summary>
    public static string ListViewColumn_Status {
      get {
        return ResourceManager.GetString("ListViewColumn.Status", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Strasse ähnelt.
    /// </summary>
    public static string ListViewColumn_Strasse {
      get {
        return ResourceManager.GetString("ListViewColumn.Strasse", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Summe Brutto ähnelt.
    /// </summary>
    public static string ListViewColumn_Summe_Brutto {
      get {
        return ResourceManager.GetString("ListViewColumn.Summe_Brutto", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Summe Brutto Lieferantenwaehrung ähnelt.
    /// </summary>
    public static string ListViewColumn_Summe_Brutto_Lieferantenwaehrung {
      get {
        return ResourceManager.GetString("ListViewColumn.Summe_Brutto_Lieferantenwaehrung", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Summe Netto ähnelt.
    /// </summary>
    public static string ListViewColumn_Summe_Netto {
      get {
        return ResourceManager.GetString("ListViewColumn.Summe_Netto", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Summe Netto Lieferantenwaehrung ähnelt.
    /// </summary>
    public static string ListViewColumn_Summe_Netto_Lieferantenwaehrung {
      get {
        return ResourceManager.GetString("ListViewColumn.Summe_Netto_Lieferantenwaehrung", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Tage Verbleibend ähnelt.
    /// </summary>
    public static string ListViewColumn_Tage_Verbleibend {
      get {
        return ResourceManager.GetString("ListViewColumn.Tage_Verbleibend", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Telefon ähnelt.
    /// </summary>
    public static string ListViewColumn_Telefon {
      get {
        return ResourceManager.GetString("ListViewColumn.Telefon", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Telefon Durchwahl ähnelt.
    /// </summary>
    public static string ListViewColumn_Telefon_Durchwahl {
      get {
        return ResourceManager.GetString("ListViewColumn.Telefon_Durchwahl", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Telefon Zentrale ähnelt.
    /// </summary>
    public static string ListViewColumn_Telefon_Zentrale {
      get {
        return ResourceManager.GetString("ListViewColumn.Telefon_Zentrale", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
    /// </summary>
    public static string ListViewColumn_Typ {
      get {
        return ResourceManager.GetString("ListViewColumn.Typ", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsziel ähnelt.
    /// </summary>
    public static string ListViewColumn_Zahlungsziel {
      get {
        return ResourceManager.GetString("ListViewColumn.Zahlungsziel", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt angemahnt ähnelt.
    /// </summary>
    public static string ListViewColumn_Zuletzt_Angemahnt {
      get {
        return ResourceManager.GetString("ListViewColumn.Zuletzt_Angemahnt", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Zur Zahlung freigeben ähnelt.
    /// </summary>
    public static string ListViewColumn_Zur_Zahlung_Freigeben {
      get {
        return ResourceManager.GetString("ListViewColumn.Zur_Zahlung_Freigeben", resourceCulture);
      }
    }
    
    /// <summary>
    ///   Sucht eine lokalisierte Zeichenfolge, die Zusatzkosten ähnelt.
    /// </summary>
    public static string ListViewColumn_Zusatzkosten {
      get {
        return ResourceManager.GetString("ListViewColumn.Zusatzkosten", resourceCulture);
      }
    }
  }
}
