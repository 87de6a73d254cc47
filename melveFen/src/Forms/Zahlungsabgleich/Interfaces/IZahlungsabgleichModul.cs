using System.Windows.Forms;
using CYLATRO.Entities.dbo.Table;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Ein Zahlungsabgleichsmodul (Bank, Zahlungsanbieter oder Dateiimport): seine Einstellungen, die Konten, die es
    /// liefert, und die Dialoge, mit denen es angelegt und bearbeitet wird.
    /// </summary>
    public interface IZahlungsabgleichModul : IZahlungsabgleichLizenzModulInfo
    {
        /// <summary>Die Art des Moduls; sie ist zugleich als Modul-ID gespeichert.</summary>
        Guid ModulId { get; }

        /// <summary>Der Schlüssel der Modulinstanz (tZahlungsabgleichModul.kZahlungsabgleichModul).</summary>
        int InstanceId { get; set; }

        string InstanceName { get; }

        string Bezeichnung { get; }

        string Beschreibung { get; }

        bool IsDirty { get; set; }

        string Credentials { get; set; }

        /// <summary>Die Lizenzanfrage, die das Modul braucht.</summary>
        Type RequiredLicense { get; }

        bool HatEigenenProgress { get; }

        bool IstKonfiguriert { get; }

        IList<IZahlungsabgleichCustomCommand> CustomCommands { get; }

        /// <summary>Die gespeicherten Konten des Moduls.</summary>
        BatchSyncDeltaBindingList<ZahlungsabgleichKontoEntity> AccountEntities { get; }

        /// <summary>Lädt die Einstellungen und Konten einer gespeicherten Modulinstanz; false, wenn sie nicht lesbar sind.</summary>
        bool Initialisieren(int internalId, string settings, IEnumerable<ZahlungsabgleichKontoEntity> accounts);

        IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten();

        IEnumerable<IZahlungsanbieterKontoModel> GetZahlungsanbieterKonten();

        IZahlungsabgleichModul CreateNew();

        bool Anlegen(IWin32Window parentForm);

        bool Bearbeiten(IWin32Window parentForm);

        /// <summary>Die Einstellungen, wie sie gespeichert werden.</summary>
        string HoleEinstellungen();

        void PostSave(int kZahlungsabgleichModul);
    }
}
