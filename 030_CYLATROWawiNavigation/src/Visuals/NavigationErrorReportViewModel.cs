namespace CYLATRO.Wawi.Navigation.Visuals
{
    /// <summary>
    /// The content a navigator shows when a navigation failed; <see cref="NavigationErrorReportView" /> is its view.
    /// </summary>
    public class NavigationErrorReportViewModel
    {
    }
}
