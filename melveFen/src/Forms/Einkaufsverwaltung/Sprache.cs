/*
 * Gives typed access to the strings in the Sprache resources. Each static property looks up its
 * key through one shared ResourceManager, which is created on first use. The lookup uses the
 * Culture override when one is set.
 */
namespace melveFen.Forms.Einkaufsverwaltung {
  /// <summary>
  ///   Die Texte, die die Eingangsrechnungsliste der Einkaufsverwaltung unter dem Namen Sprache liest (Sprache.resx).
  /// </summary>
  internal class Sprache {
    
    /// <summary>
    /// Stays null until ResourceManager is first read.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;
    
    /// <summary>
    /// While this is null, GetString uses the thread's current UI culture.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal Sprache() {
    }
    
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          // The base name must match the embedded resource's name, or every lookup fails.
          resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.Einkaufsverwaltung.Sprache", typeof(Sprache).Assembly);
        }
        return resourceMan;
      }
    }
    
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        // Applies to every later lookup by every property.
        resourceCulture = value;
      }
    }
    
    public static string msgConfLieferantBestDelete {
      get {
        // GetString returns null when the key is absent.
        return ResourceManager.GetString("msgConfLieferantBestDelete", resourceCulture);
      }
    }
    
    public static string msgConfEingangsrechnungNichtFreigegeben {
      get {
        return ResourceManager.GetString("msgConfEingangsrechnungNichtFreigegeben", resourceCulture);
      }
    }
    
    public static string filter_EigeneRechNr {
      get {
        return ResourceManager.GetString("filter_EigeneRechNr", resourceCulture);
      }
    }
    
    public static string filter_FremdbelegNr {
      get {
        return ResourceManager.GetString("filter_FremdbelegNr", resourceCulture);
      }
    }
  }
}
