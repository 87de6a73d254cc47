namespace CYLATRO.Domain.Wawi.Services.Authorization
{
    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Domain.Contracts.Services.Authorization;

    /// <summary>
    /// Class WawiPermission.
    /// </summary>
    internal sealed class WawiPermission : IWawiPermission
    {
        /// <summary>
        /// The berechtigung berechtigung key.
        /// </summary>
        private readonly BerechtigungKey _berechtigungBerechtigungKey;

        /// <summary>
        /// The bezeichnung.
        /// </summary>
        private readonly string _bezeichnung;

        /// <summary>
        /// Initializes a new instance of the <see cref="WawiPermission" /> class.
        /// </summary>
        /// <param name="berechtigungBerechtigungKey">The berechtigung berechtigung key.</param>
        /// <param name="bezeichnung">The bezeichnung.</param>
        internal WawiPermission(BerechtigungKey berechtigungBerechtigungKey, string bezeichnung)
        {
            // Both values are fixed at construction and exposed read-only, so a permission
            // instance never changes after creation.
            _berechtigungBerechtigungKey = berechtigungBerechtigungKey;
            // The description is stored as given, including null or empty.
            _bezeichnung = bezeichnung;
        }

        /// <summary>
        /// Gets the bezeichnung.
        /// </summary>
        /// <value>The bezeichnung.</value>
        public string Bezeichnung
        {
            get { return _bezeichnung; }
        }

        /// <summary>
        /// Gets the berechtigung key.
        /// </summary>
        /// <value>The berechtigung key.</value>
        public BerechtigungKey BerechtigungKey
        {
            get { return _berechtigungBerechtigungKey; }
        }
    }
}
