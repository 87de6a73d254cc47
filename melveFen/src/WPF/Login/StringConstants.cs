namespace melveFen.WPF.Login
{
    /// <summary>
    /// Fixed values of the parameterised login.
    /// </summary>
    public static class StringConstants
    {
        /// <summary>
        /// Marks the password on the command line as already encrypted (as stored in tBenutzer).
        /// </summary>
        public const string ParameterPasswordAlreadyEncrypted = "1";
    }
}
