/*
 * Wraps a cylatroLabel so that a browser list can show it. Rows are loaded by key through
 * fillByBrowsePK, Name is the only list column, and kLabel serves as the browse key.
 * getSqlForSearch chooses which rows of the label table are listed by looking at the browser path
 * the search runs from.
 */
using System;
using System.Collections.Generic;
using prireTec.classes.solsaTec;
using cylatroLabel = prireTec.classes.solsaTec.cylatroLabel;
using cyteVo;
namespace melveFen.Models.MVCModels.Browser.ProxyClasses
{
    public class LabelBrowserProxy : ProxyBaseClass<cylatroLabel>, ISearchByContextGenericObjectBrowserProxyClass
    {
        /// <summary>
        /// The parameterless constructor wraps a new, empty cylatroLabel, which fillByBrowsePK can
        /// then fill.
        /// </summary>
        public LabelBrowserProxy() : this(new cylatroLabel())
        {
        }

        public LabelBrowserProxy(cylatroLabel proxyObject) : base(proxyObject)
        {
        }

        public override void fillByBrowsePK(int browsePK)
        {
            _proxyObject.fillByBrowsePK(browsePK);
        }

        [CYLATRO.Framework.Core.Tools.Attributes.Visible((CYLATRO.Framework.Core.Tools.Attributes.VisibleAttributeModes.EditAndList))]
        [CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewColumn("Name", IsEditable = false, DisplayIndex = 1)]
        public string Name
        {
            get
            {
                return _proxyObject.cName;
            }
        }
        [CYLATRO.Framework.Core.Tools.Attributes.Visible((CYLATRO.Framework.Core.Tools.Attributes.VisibleAttributeModes.OnlyEdit))]
        [System.ComponentModel.DisplayName("--Suchen--")]
        [CYLATRO.Framework.Core.Tools.Attributes.SortPropertyAttribute(0)]
        public override int BrowsePK
        {
            get
            {
                return _proxyObject.kLabel;
            }
        }

        public string getSqlForSearch(List<IBrowsableObject> filterObjects, string fullPath)
        {
            // The path is split on backslashes. A path with fewer than four segments skips the
            // switch and lists the whole table.
            string[] filterPath = fullPath.Split('\\');
            if (filterPath.Length > 3)
            {
                // The segment fourth from the end, compared in lower case, picks the nTyp filter.
                // For example, "Root\Kunden\A\B\C" has five segments and index 1 is "Kunden", so
                // only rows with nTyp = 2 are returned. A name that matches no case falls through
                // to the unfiltered query.
                switch (filterPath[filterPath.Length - 4].ToLower())
                {
                    case "kunden" :
                        return "SELECT * FROM " + _proxyObject.getTablename() + " WHERE nTyp = 2";
                    case "auftrag":
                        return "SELECT * FROM " + _proxyObject.getTablename() + " WHERE nTyp = 3";
                    case "artikel":
                        return "SELECT * FROM " + _proxyObject.getTablename() + " WHERE nTyp = 1";
                    case "rechnungen":
                        return "SELECT * FROM " + _proxyObject.getTablename() + " WHERE nTyp = 4";
                    default:
                        return "SELECT * FROM " + _proxyObject.getTablename();
                }
            }

            return "SELECT * FROM " + _proxyObject.getTablename();
        }
    }
}
