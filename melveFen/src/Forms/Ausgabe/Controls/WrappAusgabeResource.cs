namespace melveFen.Forms.Ausgabe.Controls {
  /// <summary>
  ///   Die Texte, die die Bestellungsliste der Einkaufsverwaltung unter dem Namen WrappAusgabeResource liest (WrappAusgabeResource.resx).
  /// </summary>
  internal class WrappAusgabeResource {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal WrappAusgabeResource() {
    }
    
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.Ausgabe.Controls.WrappAusgabeResource", typeof(WrappAusgabeResource).Assembly);
        }
        return resourceMan;
      }
    }
    
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    /// <summary>Der Name des Inhalts, der die Abfragen der Bestellungsliste zeigt.</summary>
    public static string Prototyp_QueryControls {
      get {
        return ResourceManager.GetString("Prototyp_QueryControls", resourceCulture);
      }
    }
  }
}
