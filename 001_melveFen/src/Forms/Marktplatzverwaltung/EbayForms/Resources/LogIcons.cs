namespace melveFen.Forms.Marktplatzverwaltung.EbayForms.Resources {
    /// <summary>
    ///   The icons of the eBay sync's log (LogIcons.resx).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class LogIcons {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal LogIcons() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Marktplatzverwaltung.EbayForms.Resources.LogIcons", typeof(LogIcons).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static global::System.Drawing.Bitmap IconError {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconError", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap IconInfo {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconInfo", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap IconLoading {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconLoading", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap IconSuccess {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconSuccess", resourceCulture)));
            }
        }
        
        internal static global::System.Drawing.Bitmap IconWarning {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("IconWarning", resourceCulture)));
            }
        }
    }
}
