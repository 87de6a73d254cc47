/*
 * Gives the Lieferschein window its localized texts by key. The first read of ResourceManager
 * builds a manager for the embedded resource set named after this namespace and class and keeps it
 * in a static field. Every text property asks that manager using the shared Culture, which while
 * null means the thread's current UI culture.
 */
namespace melveFen.Forms.Versand.Lieferschein {
  /// <summary>
  ///   Die Texte, die das Lieferscheinfenster (LieferscheinGUI) unter dem Namen Sprache liest (Sprache.resx; keine Datei gibt
  ///   ihren Text, jeder ist sein Schlüssel).
  /// </summary>
  internal class Sprache {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal Sprache() {
    }
    
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          // The base name must match the embedded .resx name; after a rename of the file or
          // namespace, lookups fail with MissingManifestResourceException.
          resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.Versand.Lieferschein.Sprache", typeof(Sprache).Assembly);
        }
        return resourceMan;
      }
    }
    
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      // The field is static, so setting it changes the language of every text this class returns,
      // for all callers.
      set {
        resourceCulture = value;
      }
    }
    
    public static string LieferscheinIsVersandartNachnahme {
      get {
        // GetString returns null when the key is missing from the resolved culture and all its
        // fallbacks.
        return ResourceManager.GetString("LieferscheinIsVersandartNachnahme", resourceCulture);
      }
    }
    
    public static string wahlWieversandBestaetigungNoLogistik {
      get {
        return ResourceManager.GetString("wahlWieversandBestaetigungNoLogistik", resourceCulture);
      }
    }
    
    public static string InvoiceCreationError {
      get {
        return ResourceManager.GetString("InvoiceCreationError", resourceCulture);
      }
    }
    
    public static string LeseExportdateiFehler {
      get {
        return ResourceManager.GetString("LeseExportdateiFehler", resourceCulture);
      }
    }
    
    public static string AdressexportMitVersandmodul {
      get {
        return ResourceManager.GetString("AdressexportMitVersandmodul", resourceCulture);
      }
    }
    
    public static string ErzeugeDeineAdressexportdatei {
      get {
        return ResourceManager.GetString("ErzeugeDeineAdressexportdatei", resourceCulture);
      }
    }
  }
}
