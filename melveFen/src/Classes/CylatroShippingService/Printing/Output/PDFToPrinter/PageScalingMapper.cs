/*
 * Converts the shared shipping page-scaling enum into the PDF renderer's PageScaling when a PDF
 * label output is created.
 */
using System;
using CYLATRO.Shipping.Shared.Enums;
using O2S.Components.PDFRender4NET.Printing;

namespace melveFen.Classes.CylatroShippingService.Printing.Output.PDFToPrinter
{
    internal static class PageScalingMapper
    {
        internal static PageScaling ToPageScaling(this CylatroShippingPageScaling shippingPageScaling)
        {
            switch (shippingPageScaling)
            {
                case CylatroShippingPageScaling.FitIfNotFit:
                    return PageScaling.FitIfNotFit;
                case CylatroShippingPageScaling.FitIfTooSmall:
                    return PageScaling.FitIfTooSmall;
                case CylatroShippingPageScaling.FitIfTooLarge:
                    return PageScaling.FitIfTooLarge;
                case CylatroShippingPageScaling.None:
                    return PageScaling.None;
                case CylatroShippingPageScaling.RealSize:
                    return PageScaling.RealSize;
                // Only the five named members are mapped. Any other number, such as one cast from
                // stored Amazon settings, throws ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException(nameof(shippingPageScaling));
            }
        }
    }
}
