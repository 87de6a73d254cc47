/*
 * Describes one navigation menu entry: its display name, target view, colour, shortcut, theme,
 * tooltip, icon and child entries, plus flags for closing, WinForms hosting and permissions.
 */
using System.Collections.Generic;

namespace WMS.Controls
{
    public class NavigationItemData
    {
        public bool IsRoot { get; set; }
        public string Name { get; set; }
        public Core.Hilfsklassen.Views View { get; set; }
        public string Color { get; set; }
        public string Shortcut { get; set; }
        public string Theme { get; set; }
        public string Tooltip { get; set; }
        public List<NavigationItemData> Nodes { get; set; }
        public bool CloseOnShow { get; set; }
        public bool IsWinform { get; set; }
        public bool PermissionNeeded { get; set; }
        /// <summary>
        /// An entry that needs a permission reports itself as disabled; nothing else sets this
        /// value.
        /// </summary>
        public bool IsEnabled => !PermissionNeeded;

        protected string _Icon;

        public string Icon
        {
            // Only the file name is stored; reading it adds the component resource path, so an
            // empty icon still yields the folder path.
            get { return $"/WMS;component/Theme/Resources/{_Icon}"; }
            set { _Icon = value; }
        }

        public NavigationItemData()
        {
            Nodes = new List<NavigationItemData>();
            CloseOnShow = true;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves CloseOnShow false.
        /// </summary>
        public NavigationItemData(string Name, Core.Hilfsklassen.Views View = Core.Hilfsklassen.Views.None, string Color = "", string Shortcut = "", string Icon = "")
        {
            this.Name = Name;
            this.View = View;
            this.Color = Color;
            this.Shortcut = Shortcut;
            this.Icon = Icon;
            Nodes = new List<NavigationItemData>();
        }
    }
}
