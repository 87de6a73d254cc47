namespace melveFen.Forms.Verkaufsverwaltung
{
    /// <summary>
    /// Verkaufsvorgang
    /// </summary>
    public interface IVerkaufsvorgang : IVerkaufsvorgangDetail
    {
        /// <summary>
        /// Kunden-Schlüssel
        /// </summary>
        int kKunde { get; }

        /// <summary>
        /// Firmen Schlüssel
        /// </summary>
        int kFirma { get; }

        /// <summary>
        /// Waehrung
        /// </summary>
        string Waehrung { get; }

        /// <summary>
        /// Rechnungsadresse-/   Lieferadresse-FIRMA    
        /// </summary>
        string RechnungsadresseFirma { get; }

        /// <summary>
        /// RechnungsadresseVorname
        /// </summary>
        string RechnungsadresseVorname { get; }

        /// <summary>
        /// KundenNachname
        /// </summary>
        string RechnungsadresseNachname { get; }

        /// <summary>
        /// RechnungsadressePlz
        /// </summary>
        string RechnungsadressePlz { get; }

        /// <summary>
        /// RechnungsadresseOrt
        /// </summary>
        string RechnungsadresseOrt { get; }

        /// <summary>
        /// RechnungsadresseBundesland
        /// </summary>
        string RechnungsadresseBundesland { get; }

        /// <summary>
        /// RechnungsadresseLand
        /// </summary>
        string RechnungsadresseLand { get; }

        /// <summary>
        /// RechnungsadresseStrasse
        /// </summary>
        string RechnungsadresseStrasse { get; }

        /// <summary>
        /// RechnungsadresseZusatz
        /// </summary>
        string RechnungsadresseZusatz { get; }

        /// <summary>
        /// LieferadresseFirma -- gleiche Spalte wie RechnungsadresseFirma
        /// </summary>
        string LieferadresseFirma { get; }

        /// <summary>
        /// LieferadresseVorname
        /// </summary>
        string LieferadresseVorname { get; }

        /// <summary>
        /// LieferadresseNachname
        /// </summary>
        string LieferadresseNachname { get; }

        /// <summary>
        /// LieferadressePlz
        /// </summary>
        string LieferadressePlz { get; }

        /// <summary>
        /// LieferadresseOrt
        /// </summary>
        string LieferadresseOrt { get; }

        /// <summary>
        /// LieferadresseBundesland
        /// </summary>
        string LieferadresseBundesland { get; }

        /// <summary>
        /// LieferadresseLand
        /// </summary>
        string LieferadresseLand { get; }

        /// <summary>
        /// LieferadresseStrasse
        /// </summary>
        string LieferadresseStrasse { get; }

        /// <summary>
        /// LieferadresseZusatz
        /// </summary>
        string LieferadresseZusatz { get; }
    }
}
