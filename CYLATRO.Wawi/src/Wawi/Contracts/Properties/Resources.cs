namespace CYLATRO.Wawi.Contracts.Properties
{
    /// <summary>
    /// The texts of the desktop framework's common buttons.
    /// </summary>
    public static class Resources
    {
        /// <summary>The button that closes a window.</summary>
        public static string CommonButton_Schließen => "Schließen";
    }
}
