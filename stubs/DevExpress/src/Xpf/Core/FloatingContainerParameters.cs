// Stand-in for DevExpress.Xpf.Core.FloatingContainerParameters (DevExpress WPF): how a floating window is shown.
using System.Windows.Media;

namespace DevExpress.Xpf.Core
{
    public class FloatingContainerParameters
    {
        public string Title { get; set; }

        public bool AllowSizing { get; set; }

        public bool CloseOnEscape { get; set; }

        public bool ShowModal { get; set; }

        public ImageSource Icon { get; set; }
    }
}
