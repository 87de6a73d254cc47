// Stand-in for DevExpress.Xpf.Core.SvgImageSourceExtension (DevExpress WPF): WPF draws no SVG by itself, so the image is left empty.
using System;
using System.Windows.Markup;

namespace DevExpress.Xpf.Core
{
    public class SvgImageSourceExtension : MarkupExtension
    {
        public Uri Uri { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return null;
        }
    }
}
