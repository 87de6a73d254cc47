/*
 * Copies special prices from a source article. The SonderpreisPreise list is replaced as a whole,
 * then the settings are copied field by field onto the destination's own SonderpreisEinstellungen
 * object. Append throws NotSupportedException.
 */
using prireTec.classes.Models.Artikeldetails;
namespace melveFen.Models.MVCModels.ArtikeldetailsKopieren.CopyStrategies
{
    internal sealed class CopySonderpreiseStrategy : ArtikelDetailCopyStrategyBase
    {
        public override string DisplayName => ArtikelDetailsKopierenModelResources.SonderpreiseKopierstrategie_Anzeigenamen;
        public override System.Collections.Generic.List<CopyMode> AvailableModes => ReplaceOnlyModes;
        protected override void AppendToArtikel(IArtikel clone, IArtikel destinationArtikel) => throw new System.NotSupportedException(nameof(AppendToArtikel));
        protected override void ReplaceWithArtikel(IArtikel clone, IArtikel destinationArtikel)
        {
            CopySonderpreisPreise(clone, destinationArtikel);
            CopyVorhandeneSonderpreiseEinstellung(clone, destinationArtikel);
        }
        private void CopySonderpreisPreise(IArtikel quelle, IArtikel ziel)
        {
            // Clearing first leaves the destination with exactly the source's prices. An empty
            // source leaves none.
            ziel.SonderpreisPreise.Clear();
            ziel.SonderpreisPreise.AddRange(quelle.SonderpreisPreise);
        }
        private void CopyVorhandeneSonderpreiseEinstellung(IArtikel quelle, IArtikel ziel)
        {
            // The destination keeps its own settings object and only these six values change:
            // Endedatum, Startdatum, IstAktiviert, Lageranzahl, IstMitEndedatum and
            // IstMitLageranzahl. Any other setting on that object stays as it was.
            ziel.SonderpreisEinstellungen.Endedatum = quelle.SonderpreisEinstellungen.Endedatum;
            ziel.SonderpreisEinstellungen.Startdatum = quelle.SonderpreisEinstellungen.Startdatum;
            ziel.SonderpreisEinstellungen.IstAktiviert = quelle.SonderpreisEinstellungen.IstAktiviert;
            ziel.SonderpreisEinstellungen.Lageranzahl = quelle.SonderpreisEinstellungen.Lageranzahl;
            ziel.SonderpreisEinstellungen.IstMitEndedatum = quelle.SonderpreisEinstellungen.IstMitEndedatum;
            ziel.SonderpreisEinstellungen.IstMitLageranzahl = quelle.SonderpreisEinstellungen.IstMitLageranzahl;
        }
    }
}
