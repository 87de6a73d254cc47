using System;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace melveFen.Forms.Templates.TemplateEditor.Preview

{
    /// <summary>
    /// Flag Enumeration of all possible preview Modes
    /// </summary>
    [Flags]
    public enum MultiPreviewControlModes
    {
        /// <summary>
        ///  HTML Preview mode
        /// </summary>
        [CYLATRODisplayName("HTML (Browser)")]
        ModeHtml = 2,
		
        /// <summary>
        /// Plain Text Preview Mode
        /// </summary>
        [CYLATRODisplayName("Einfacher Text")]
        ModePlain = 1
    }
}
