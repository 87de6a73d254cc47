namespace WMS.Core
{
    /// <summary>
    /// Texts of the WMS windows.
    /// </summary>
    public static class DataContext
    {
        public static class Strings
        {
            public const string Login = "Anmeldung";
        }
    }
}
