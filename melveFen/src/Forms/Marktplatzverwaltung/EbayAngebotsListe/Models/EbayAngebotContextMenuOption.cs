namespace melveFen.Forms.Marktplatzverwaltung.EbayAngebotsListe.Models;

/// <summary>
/// An entry of the eBay listing lists' context menu; the marketplace window's controller maps each to its action and
/// gives each list the entries it offers.
/// </summary>
public enum EbayAngebotContextMenuOption
{
    ArtikelOeffnen,
    VorlageOeffnen,
    AngebotOeffnen,
    NeueKategorieZuweisen,
    KategorieAttributeAktualisieren,
    NeueDesignvorlageZuweisen,
    MaximaleMengeSetzen,
    MaximaleMengeGleichVerfuegbar,
    MinimaleMengeSetzen,
    MarkeHanHinterlegen,
    ProduktkennzeichnungenNeuSenden,
    NeueRahmenbedingungenZuweisen,
    VersandartenBearbeiten,
    ArtikelmerkmaleHinzufuegen,
    EbayMerkmaleLoeschenUndArtikelmerkmaleNeuHinzufuegen,
    GrundpreisAnAngebotstitelAnfang,
    GrundpreisAnAngebotstitelEnde,
    GrundpreisAusAngebotstitelEntfernen,
    GrundpreisAlsKategorieattribut,
    GlobaleVorlageAusVorlageAngebotErstellen,
    QuellAngebotsvorlageMitAngebotUeberschreiben,
    EbaySkuAktualisieren,
    BilderBeschreibungenAktualisieren,
    AngeboteKomplettAktualisieren,
    EbayKontoWechseln
}
