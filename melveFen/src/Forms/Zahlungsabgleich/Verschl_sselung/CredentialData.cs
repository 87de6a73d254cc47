using melveFen.Forms.Zahlungsabgleich.Interfaces;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Verschlüsselung
{
    [Serializable]
    public class CredentialData : ICredentialData
    {
        // The vault reads stored logins through this constructor (its Status then as stored).
        [Newtonsoft.Json.JsonConstructor]
        public CredentialData(string id, string passwort)
        {
            this.Id = id;
            this.Passwort = passwort;

            Status = CredentialStatus.Valid;
        }

        /// <summary>A login moved to another id keeps its status (the HBCI identification change).</summary>
        public CredentialData(string id, string passwort, CredentialStatus status) : this(id, passwort)
        {
            Status = status;
        }

        public string Id { get; }
        public string Passwort { get; }

        public CredentialStatus Status { get; set; }
    }
}
