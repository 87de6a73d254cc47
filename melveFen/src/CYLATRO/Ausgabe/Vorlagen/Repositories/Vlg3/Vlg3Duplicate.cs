namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg3
{
    /// <summary>A building block or attachment of a template file that the target repository holds already.</summary>
    public sealed class Vlg3Duplicate
    {
        public Vlg3Duplicate(IVorlageMetadata quelle, IVorlageMetadata ziel)
        {
            Quelle = quelle;
            Ziel = ziel;
        }

        /// <summary>The item of the file.</summary>
        public IVorlageMetadata Quelle { get; }

        /// <summary>The item of the target.</summary>
        public IVorlageMetadata Ziel { get; }

        /// <summary>True where the file's item replaces the target's; else the target's is kept.</summary>
        public bool Ersetzen { get; set; }
    }
}
