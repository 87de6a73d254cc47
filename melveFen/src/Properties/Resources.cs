namespace melveFen.Properties {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // The part of the generated class that holds its resource manager and culture; the first commit does not hold it.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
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
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap jtlicon {
            get {
                object obj = ResourceManager.GetObject("jtlicon", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Wawi_Lager_Migrationsassistent {
            get {
                object obj = ResourceManager.GetObject("Wawi_Lager_Migrationsassistent", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Sucht eine Bitmap vom Typ System.Drawing.Bitmap.
        /// </summary>
        public static global::System.Drawing.Bitmap Wawi_Wareneingang2 {
            get {
                object obj = ResourceManager.GetObject("Wawi_Wareneingang2", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
