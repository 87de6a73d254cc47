/*
 * Renders DotLiquid templates from the Template folder under the application base directory,
 * filling them with variables collected through Assign.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DotLiquid;

namespace drariLin.Core.View
{
    public class ViewBase
    {
        /// <summary>
        /// The field is static, so all ViewBase instances share one set of variables. Constructing
        /// with bNewStack true clears values assigned through any earlier instance.
        /// </summary>
        protected static Dictionary<String, Object> lVariableStack = new Dictionary<string, object>();

        public ViewBase(bool bNewStack = true)
        {
            if(bNewStack)
            {
                lVariableStack.Clear();
            }

            // The file tag is registered again on every construction, mapped to IncludeFile.
            Template.RegisterTag<Tag.IncludeFile>("file");
        }

        public bool Exists(string cFolder, string cTemplate)
        {
            string cFile = GetTemplateFile(cFolder, cTemplate);
            return File.Exists(cFile);
        }

        public string Fetch(string cFolder, string cTemplate)
        {
            return Fetch(GetTemplateFile(cFolder, cTemplate));
        }

        /// <summary>
        /// A missing file renders as an empty string. Otherwise the file is parsed on every call
        /// and all shared variables are added before rendering.
        /// </summary>
        public string Fetch(string cFile)
        {
            if(File.Exists(cFile))
            {
                Template oTemplate = Template.Parse(File.ReadAllText(cFile));                            

                foreach(KeyValuePair<string, Object> kvp in lVariableStack)
                {
                    oTemplate.Assigns.Add(kvp.Key, kvp.Value);
                }

                return oTemplate.Render();                
            }
            else
            {
                return string.Empty;
            }            
        }

        /// <summary>
        /// Replaces an existing value under the same key instead of throwing on a duplicate.
        /// </summary>
        public void Assign(string cKey, Object oData)
        {
            if(lVariableStack.ContainsKey(cKey))
            {
                lVariableStack.Remove(cKey);
            }

            lVariableStack.Add(cKey, oData);
        }

        public string GetTemplateFile(string cFolder, string cTemplate)
        {
            // For example, folder Info and template eingabe give <base>/Template/Info/eingabe.tpl.
            return Path.Combine(GetTemplateDir(), cFolder, $"{cTemplate}.tpl");
        }

        public string GetTemplateDir()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Template");
        }
    }
}
