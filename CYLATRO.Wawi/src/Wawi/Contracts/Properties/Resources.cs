namespace CYLATRO.Wawi.Contracts.Properties
{
    /// <summary>
    /// The texts of the desktop framework's common buttons.
    /// </summary>
    public static class Resources
    {
        /// <summary>The button that closes a window.</summary>
        public static string CommonButton_Schließen => "Schließen";

        /// <summary>The button that saves a dialog's input, with its hotkey.</summary>
        public static string CommonButton_Speichern_WithHotkey_Winforms => "&Speichern";

        /// <summary>The button that leaves a dialog without saving, with its hotkey.</summary>
        public static string CommonButton_Abbrechen_WithHotkey_Winforms => "&Abbrechen";
    }
}
