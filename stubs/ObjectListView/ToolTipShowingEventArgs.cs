// Stand-in for ObjectListView (BrightIdeasSoftware, not served by NuGet): what a cell's tool tip is about to show.
using System;

namespace BrightIdeasSoftware
{
    public class ToolTipShowingEventArgs : EventArgs
    {
        /// <summary>The row's object.</summary>
        public object Model { get; set; }

        /// <summary>The text the tool tip shows; a handler may change it.</summary>
        public string Text { get; set; }
    }
}
