namespace melveFen.Forms.Logging.Controls.Resources {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.: the sync log viewer's texts (no .resx in
    ///   the first commit; the values are their keys).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LogViewerResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LogViewerResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("melveFen.Forms.Logging.Controls.Resources.LogViewerResources", typeof(LogViewerResources).Assembly);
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
        
        public static string LogViewer_ConnectorAbgleich_TreeNode_Name {
            get {
                return ResourceManager.GetString("LogViewer_ConnectorAbgleich_TreeNode_Name", resourceCulture);
            }
        }
        
        public static string LogViewer_Einstellungen_Button_Name {
            get {
                return ResourceManager.GetString("LogViewer_Einstellungen_Button_Name", resourceCulture);
            }
        }
        
        public static string LogViewer_Gewaehlte_Sitzung_GroupBox_Name {
            get {
                return ResourceManager.GetString("LogViewer_Gewaehlte_Sitzung_GroupBox_Name", resourceCulture);
            }
        }
        
        public static string LogViewer_Header_Caption {
            get {
                return ResourceManager.GetString("LogViewer_Header_Caption", resourceCulture);
            }
        }
        
        public static string LogViewer_Header_Description {
            get {
                return ResourceManager.GetString("LogViewer_Header_Description", resourceCulture);
            }
        }
        
        public static string LogViewer_Header_Helptext {
            get {
                return ResourceManager.GetString("LogViewer_Header_Helptext", resourceCulture);
            }
        }
        
        public static string LogViewer_Keine_Sitzung_Gewaehlt_Label_Text {
            get {
                return ResourceManager.GetString("LogViewer_Keine_Sitzung_Gewaehlt_Label_Text", resourceCulture);
            }
        }
        
        public static string LogViewer_PosAbgleich_TreeNode_Name {
            get {
                return ResourceManager.GetString("LogViewer_PosAbgleich_TreeNode_Name", resourceCulture);
            }
        }
        
        public static string LogViewer_ScxAbgleich_Sitzung_Name {
            get {
                return ResourceManager.GetString("LogViewer_ScxAbgleich_Sitzung_Name", resourceCulture);
            }
        }
        
        public static string LogViewer_ScxAbgleich_TreeNode_Name {
            get {
                return ResourceManager.GetString("LogViewer_ScxAbgleich_TreeNode_Name", resourceCulture);
            }
        }
        
        public static string LogViewer_ShopAbgleich_TreeNode_Name {
            get {
                return ResourceManager.GetString("LogViewer_ShopAbgleich_TreeNode_Name", resourceCulture);
            }
        }
    }
}
