namespace melveFen.Forms.Versand.Lieferschein {
  /// <summary>
  ///   Die Texte, die das Lieferscheinfenster (LieferscheinGUI) unter dem Namen Translation liest (Translation.resx; keine Datei
  ///   gibt ihren Text, jeder ist sein Schlüssel).
  /// </summary>
  internal class Translation {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    internal Translation() {
    }
    
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          resourceMan = new global::System.Resources.ResourceManager("melveFen.Forms.Versand.Lieferschein.Translation", typeof(Translation).Assembly);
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
    
    public static string CYLATRO_NothingToShip {
      get {
        return ResourceManager.GetString("CYLATRO_NothingToShip", resourceCulture);
      }
    }
  }
}
