// Stand-in: the obfuscator's string decoder that the first commit calls and holds in no file; it decodes nothing.
namespace melveFen.Properties {
    
    
    // The obfuscator's string decoder that the first commit calls (Resources.Gtng4kKMEx65i9OL_e) and holds in no file.
    public partial class Resources {
        
        /// <summary>
        /// Decodes nothing (shared/DESIGN.md, hidden strings): returns a placeholder naming the hidden string, never text.
        /// </summary>
        internal static string Gtng4kKMEx65i9OL_e(string cHidden) {
            return "#" + cHidden;
        }
    }
}
