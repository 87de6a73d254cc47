namespace prireTec.classes.Interfaces
{
    /// <summary>
    /// Ein Amazon-Konto (pf_user) mit seinem Marktplatz.
    /// </summary>
    public interface IMiroDex
    {
        int kUser { get; }

        string cName { get; }

        int nPlattform { get; }

        /// <summary>1 bei einem EU-Konto, das auch auf den anderen Marktplätzen anbietet.</summary>
        int nEU { get; }
    }
}
