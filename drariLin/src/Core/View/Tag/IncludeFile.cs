using System.Collections.Generic;
using System.IO;
using DotLiquid;

namespace drariLin.Core.View.Tag
{
    /// <summary>
    /// The template tag "file": {% file 'folder/name.tpl' %} writes that file of the Template
    /// folder into the page, as it stands.
    /// </summary>
    public class IncludeFile : DotLiquid.Tag
    {
        private string cFile;

        public override void Initialize(string tagName, string markup, List<string> tokens)
        {
            base.Initialize(tagName, markup, tokens);
            cFile = markup.Trim().Trim('\'', '"');
        }

        public override void Render(Context context, TextWriter result)
        {
            string cPath = Path.Combine(new ViewBase(false).GetTemplateDir(), cFile);
            if (File.Exists(cPath))
            {
                result.Write(File.ReadAllText(cPath));
            }
        }
    }
}
