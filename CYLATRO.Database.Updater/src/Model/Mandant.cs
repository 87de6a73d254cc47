using System;

namespace melveFen.Classes.Update.Model
{
    /// <summary>
    /// A client company's database (Mandant) and the version it has.
    /// </summary>
    public class Mandant
    {
        public Mandant(string mandantName, Version mandantVersion)
        {
            MandantName = mandantName;
            MandantVersion = mandantVersion;
        }

        /// <summary>The name of the database.</summary>
        public string MandantName { get; }

        public Version MandantVersion { get; }
    }
}
