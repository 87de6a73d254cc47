namespace melveFen.Forms.HTMLEdit.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class HtmlEditorResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HtmlEditorResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.HTMLEdit.Resources.HtmlEditorResources", typeof(HtmlEditorResources).Assembly);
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
        
        public static string HtmlEditForm_InitializeLocalizations_Abbrechen {
            get {
                return ResourceManager.GetString("HtmlEditForm_InitializeLocalizations_Abbrechen", resourceCulture);
            }
        }
        
        public static string HtmlEditForm_InitializeLocalizations_Dokumentation {
            get {
                return ResourceManager.GetString("HtmlEditForm_InitializeLocalizations_Dokumentation", resourceCulture);
            }
        }
        
        public static string HtmlEditForm_InitializeLocalizations_HTML_Editor {
            get {
                return ResourceManager.GetString("HtmlEditForm_InitializeLocalizations_HTML_Editor", resourceCulture);
            }
        }
        
        public static string HtmlEditForm_InitializeLocalizations_Hier_können_Sie_den_HTML_Text_bearbeiten {
            get {
                return ResourceManager.GetString("HtmlEditForm_InitializeLocalizations_Hier_können_Sie_den_HTML_Text_bearbeiten", resourceCulture);
            }
        }
        
        public static string HtmlEditForm_InitializeLocalizations_OK {
            get {
                return ResourceManager.GetString("HtmlEditForm_InitializeLocalizations_OK", resourceCulture);
            }
        }
        
        public static string HtmlEditForm_NoCssUrlSelectedTerm_Keine_CSS_Url {
            get {
                return ResourceManager.GetString("HtmlEditForm_NoCssUrlSelectedTerm_Keine_CSS_Url", resourceCulture);
            }
        }
    }
}
