using System;

namespace CYLATRO.Ausgabe.Vorlagen.Repositories.Vlg2
{
    /// <summary>The content is no template file of the format 2.</summary>
    public sealed class Vlg2ZipRepositoryCorruptedException : Exception
    {
        public Vlg2ZipRepositoryCorruptedException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
