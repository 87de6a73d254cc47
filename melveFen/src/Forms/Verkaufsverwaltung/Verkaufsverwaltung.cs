/*
 * Gives typed access to the Verkaufsverwaltung.resx texts. Each static property asks one shared
 * ResourceManager for its key, passing the culture held in Culture. The manager is created on
 * first use and then reused.
 */
namespace melveFen.Forms.Verkaufsverwaltung {
  /// <summary>
  ///   Die Texte, die der Verkauf (die Aktionen der Rechnungsliste, der Controller) unter dem Namen Verkaufsverwaltung liest (Verkaufsverwaltung.resx).
  /// </summary>
  internal class Verkaufsverwaltung {
    
    /// <summary>
    /// This is created by the ResourceManager getter on first access and kept for all later
    /// lookups.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;
    
    /// <summary>
    /// This stays null until Culture is set. With null, ResourceManager.GetString falls back to the
    /// current UI culture.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    /// <summary>
    /// The constructor is internal, but every member is static, so no instance is needed.
    /// </summary>
    internal Verkaufsverwaltung() {
    }
    
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          // The base name must match this namespace plus the resx file name. If either is renamed,
          // lookups throw MissingManifestResourceException.
          resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.Verkaufsverwaltung.Verkaufsverwaltung", typeof(Verkaufsverwaltung).Assembly);
        }
        return resourceMan;
      }
    }
    
    /// <summary>
    /// This field is static, so setting the culture changes the language of every text here for all
    /// callers.
    /// </summary>
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    /// <summary>
    /// GetString returns null if the key exists in no culture, so callers get null rather than an
    /// exception.
    /// </summary>
    public static string RechnungenListe_MahnungErstellen_Erfolgreich {
      get {
        return ResourceManager.GetString("RechnungenListe_MahnungErstellen_Erfolgreich", resourceCulture);
      }
    }
    
    public static string RechnungenListe_MahnungErstellen_NichtErfolgreich {
      get {
        return ResourceManager.GetString("RechnungenListe_MahnungErstellen_NichtErfolgreich", resourceCulture);
      }
    }
    
    public static string RechnungenListe_MahnungErstellen_ZahlungszielNichtUeberschritten {
      get {
        return ResourceManager.GetString("RechnungenListe_MahnungErstellen_ZahlungszielNichtUeberschritten", resourceCulture);
      }
    }
    
    /// <summary>
    /// CreateRechung formats this text with the invoice count, so it needs a {0} placeholder. For
    /// example, three invoices fill in 3.
    /// </summary>
    public static string VerkaufsverwaltungController_0_Rechnungen_Erstellt_Msg {
      get {
        return ResourceManager.GetString("VerkaufsverwaltungController_0_Rechnungen_Erstellt_Msg", resourceCulture);
      }
    }
    
    /// <summary>
    /// CreateRechung shows this text without formatting when exactly one invoice was created.
    /// </summary>
    public static string VerkaufsverwaltungController_Rechnung_Erstellt_Msg {
      get {
        return ResourceManager.GetString("VerkaufsverwaltungController_Rechnung_Erstellt_Msg", resourceCulture);
      }
    }
    
    public static string RechnungKorrigiert_Message_Text {
      get {
        return ResourceManager.GetString("RechnungKorrigiert_Message_Text", resourceCulture);
      }
    }
    
    public static string RechnungKorrigiert_Message_Titel {
      get {
        return ResourceManager.GetString("RechnungKorrigiert_Message_Titel", resourceCulture);
      }
    }
    
    public static string VerkaufsverwaltungController_Rechnung_Festschreiben {
      get {
        return ResourceManager.GetString("VerkaufsverwaltungController_Rechnung_Festschreiben", resourceCulture);
      }
    }
    
    public static string VerkaufsverwaltungController_Rechnung_Festschreiben_Titel {
      get {
        return ResourceManager.GetString("VerkaufsverwaltungController_Rechnung_Festschreiben_Titel", resourceCulture);
      }
    }
    
    public static string VerkaufsverwaltungController_Rechnungskorrektur_Festschreiben {
      get {
        return ResourceManager.GetString("VerkaufsverwaltungController_Rechnungskorrektur_Festschreiben", resourceCulture);
      }
    }
    
    public static string VerkaufsverwaltungController_Rechnungskorrektur_Festschreiben_Titel {
      get {
        return ResourceManager.GetString("VerkaufsverwaltungController_Rechnungskorrektur_Festschreiben_Titel", resourceCulture);
      }
    }
  }
}
