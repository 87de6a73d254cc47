using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;

namespace melveFen.Forms.Preiskalkulationslogbuch
{
    /// <summary>
    /// Schreibt das Logbuch der Preiskalkulation: einen Eintrag je Lauf (tPreiskalkulationLogbuch) und darunter jede
    /// Preisänderung (tPreiskalkulationLogbuchDetails).
    /// </summary>
    public interface IPreiskalkulationLogbuchService
    {
        /// <summary>Legt den Eintrag des Laufs an, der <paramref name="nAnzahl"/> Preise berechnet, und gibt seinen Schlüssel (kLogbuch) zurück.</summary>
        int CreateLogbuchPreiseBerechnen(PreiskalkulationModus modus, int nAnzahl);

        /// <summary>Schreibt eine Preisänderung unter den Eintrag des Laufs; im Modus Amazon steht die Seller-SKU statt der Artikelnummer.</summary>
        void CreateLogbuchEintrag(int kLogbuch, PreiskalkulationModus modus, string cArtNr, string cSellerSKU, double fPreisNeu, string cPreisNeuName,
            string cPreisNeuWaehrung, double fPreisAlt, string cPreisAltName, string cDifferenz, string cName);
    }
}
