/*
 * Keeps two lookups from a cell's text value to a Control and to an Image, so a list column can
 * show something other than plain text for that value. The push methods add or replace an entry
 * and ignore an empty key or a null object. The Int32 and Int64 overloads store the number under
 * its decimal text, so 5 and "5" share one entry. Active reports whether either lookup holds
 * anything, and Clear swaps in new empty dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace talteNor.cylatroListViewEx
{
    public class cylatroListViewExHeaderControlMappings
    {
        private Dictionary<string, Control> dControlMappings = new Dictionary<string, Control>();
        private Dictionary<string, Image> dImageMappings = new Dictionary<string, Image>();

        public Boolean Active
        {
            get
            {
                if (dControlMappings.Count > 0 || dImageMappings.Count > 0)
                    return true;
                else
                    return false;
            }
        }

        public cylatroListViewExHeaderControlMappings()
        {
        }

        public void Clear()
        {
            this.dControlMappings = new Dictionary<string,Control>();
            this.dImageMappings = new Dictionary<string, Image>();
        }

        public void PushImage(String cWert, Image oImage)
        {
            if (!String.IsNullOrEmpty(cWert) && oImage != null)
            {
                if (!this.dImageMappings.ContainsKey(cWert))
                    this.dImageMappings.Add(cWert, oImage);
                else
                    this.dImageMappings[cWert] = oImage;
            }
        }

        /// <summary>
        /// Returns null for an unknown value, while a null cWert makes Dictionary.ContainsKey
        /// throw.
        /// </summary>
        public Image getImage(String cWert)
        {
            if (this.dImageMappings.ContainsKey(cWert))
                return this.dImageMappings[cWert];
            else
                return null;
        }

        public void PushControl(Int32 nWert, Control oControl)
        {
            this.PushControl(nWert.ToString(), oControl);
        }

        public void PushControl(Int64 nWert, Control oControl)
        {
            this.PushControl(nWert.ToString(), oControl);
        }

        /// <summary>
        /// Pushing under an existing key keeps a single entry, so the last control pushed for a
        /// value wins.
        /// </summary>
        public void PushControl(String cWert, Control oControl)
        {
            if (!String.IsNullOrEmpty(cWert) && oControl != null)
            {
                if (!dControlMappings.ContainsKey(cWert))
                    dControlMappings.Add(cWert, oControl);
                else
                    dControlMappings[cWert] = oControl;
            }
        }

        public Control getControl(String cWert)
        {
            if (this.dControlMappings.ContainsKey(cWert))
                return dControlMappings[cWert];
            else
                return null;
        }

        public Boolean hasControl(String cWert)
        {
            return dControlMappings.ContainsKey(cWert);
        }

        public Boolean hasImage(String cWert)
        {
            return dImageMappings.ContainsKey(cWert);
        }
    }
}
