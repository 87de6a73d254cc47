using System;
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;

namespace melveFen.Forms.Zahlungsabgleich.Modules
{
    /// <summary>
    /// Basisklasser für Implementation <see cref="IZahlungsabgleichModul"/>
    /// </summary>
    internal abstract class ZahlungsabgleichmodulBase : IZahlungsabgleichModul, IZahlungsabgleichLizenzModulInfo
    {
        /// <summary>
        /// The static constructor runs once per process before the first module instance or static
        /// member is used, so the FinTS library registration happens before any derived module
        /// talks to a bank.
        /// </summary>
        static ZahlungsabgleichmodulBase()
        {
            GalviraApi.Register();
        }

        /// <summary>
        /// Instantiiert eine Instanz der <see cref="ZahlungsabgleichmodulBase"/> Klasse.
        /// </summary>
        /// <param name="modulId">Einzigartige Modul ID.</param>
        /// <param name="modulName">Anzeigename des Moduls.</param>
        protected ZahlungsabgleichmodulBase(Guid modulId, string modulName)
        {
            // An empty Guid is rejected because the ID has to tell module instances apart; a
            // default Guid would make every unset module look identical.
            if (modulId == Guid.Empty)
            {
                throw new ArgumentException("valid unique modul id must be given for current instance!.", nameof(modulId));
            }

            // ModulId is get-only, so it is fixed for the lifetime of the instance once this check
            // passes.
            ModulId = modulId;
            // The name is stored without a null check; a null display name is accepted here.
            Modulname = modulName;
        }

        /// <summary>
        /// Einzigartige Modul ID.
        /// </summary>
        public Guid ModulId { get; }

        /// <summary>
        /// Anzeigename des Moduls.
        /// </summary>
        public virtual string Modulname { get; }

        /// <summary>
        /// Lizenzzusatz des Moduls.
        /// </summary>
        public virtual string Lizenzzusatz { get; }

        /// <inheritdoc cref="IZahlungsabgleichLizenzModulInfo"/>
        public virtual Type RequiredLicense => typeof(ZahlungsabgleichSdkRequest);

        /// <inheritdoc cref="IZahlungsabgleichLizenzModulInfo"/>
        public virtual bool HatEigenenProgress => false;

        /// <summary>
        /// InstanceId, IsDirty and IstKonfiguriert are virtual so derived modules can replace the
        /// defaults; the base class treats every module as configured.
        /// </summary>
        public virtual int InstanceId { get; set; }

        public virtual bool IsDirty { get; set; }

        public virtual bool IstKonfiguriert => true;

        /// <summary>
        /// Credentials is a plain settable string, and the base class never reads or checks it.
        /// </summary>
        public string Credentials { get; set; }

        /// <summary>
        /// Angepasstes Anzeigename der Modulinstanz.
        /// </summary>
        public string InstanceName => GetInstanceName();

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public IList<IZahlungsabgleichKonto> Konten => GetKonten();

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        protected ZahlungsabgleichKontoEinstellungen KontoEinstellungen { get; set; }

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public abstract string Bezeichnung { get; }

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public abstract string Beschreibung { get; }

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public abstract IList<IZahlungsabgleichCustomCommand> CustomCommands { get; }

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public abstract IZahlungsabgleichModul CreateNew();

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public abstract bool Initialisieren(int internalId, string settings);

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public abstract bool Anlegen(IWin32Window parentForm);

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public abstract bool Bearbeiten(IWin32Window parentForm);

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public abstract string HoleEinstellungen();

        /// <inheritdoc cref="IZahlungsabgleichModul"/>
        public virtual void PostSave(int kZahlungsabgleichModul)
        {
        }

        /// <summary>
        /// Holt den aktuell angepassten Anzeigenamen der Modulinstanz.
        /// </summary>
        /// <returns>Angepasst Anzeigename der Modulinstanz.</returns>
        protected abstract string GetInstanceName();

        /// <summary>
        /// Holt die eingerichteten Kontoe der Modulinstanz.
        /// </summary>
        /// <returns></returns>
        protected abstract IList<IZahlungsabgleichKonto> GetKonten();
    }
}
