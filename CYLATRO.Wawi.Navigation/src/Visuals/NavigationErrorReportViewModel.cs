using System;
using CYLATRO.Wawi.Mvvm.ViewModels;

namespace CYLATRO.Wawi.Navigation.Visuals
{
    /// <summary>
    /// The content a navigator shows when a navigation failed: the target it could not reach and why;
    /// <see cref="NavigationErrorReportView" /> is its view.
    /// </summary>
    public class NavigationErrorReportViewModel : WawiViewModelBase
    {
        public NavigationErrorReportViewModel(Uri target, Exception error)
        {
            Target = target;
            Error = error;
        }

        public Uri Target { get; }

        public Exception Error { get; }

        public string Message => $"{Target} konnte nicht geöffnet werden: {Error?.Message}";
    }
}
