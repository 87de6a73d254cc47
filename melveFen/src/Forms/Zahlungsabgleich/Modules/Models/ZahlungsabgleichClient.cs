/*
 * Abstract base for payment-matching clients that gives subclasses a context, a logger and
 * replaceable credential data. Context and logger are required at construction, while credential
 * data may be null. SetCredentialStatus changes the credential status and writes the credentials
 * back to the shared secure vault instance.
 */
using System;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Verschlüsselung;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Models
{
    internal abstract class ZahlungsabgleichClient
    {
        private ICredentialData _credentialData;
        
        protected ICredentialData CredentialData
        {
            get => this._credentialData;
            set => this._credentialData = value;
        }
        
        private readonly IZahlungsabgleichContext _context;
        private readonly ILogger                  _logger;

        protected IZahlungsabgleichContext Context => this._context;
        
        protected ILogger Logger => this._logger;

        protected ZahlungsabgleichClient(ICredentialData credentialData, IZahlungsabgleichContext context, ILogger logger)
        {
            this.CredentialData = credentialData;
            this._logger        = logger ?? throw new ArgumentNullException(nameof(logger));
            this._context       = context ?? throw new ArgumentNullException(nameof(context));
        }

        /// <summary>
        /// Does nothing when no credential data is set; otherwise the new status is saved through
        /// the vault singleton, so the change takes effect beyond this object.
        /// </summary>
        protected void SetCredentialStatus(CredentialStatus status)
        {
            if (this.CredentialData != null)
            {
                this.CredentialData.Status = status;
                ZahlungsabgleichSecureVault.Instance.Update(this.CredentialData);
            }
        }
    }
}
