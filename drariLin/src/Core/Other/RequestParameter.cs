/*
 * Collects request parameter names as string constants whose values equal their own identifiers,
 * so callers use RequestParameter.kLhm instead of repeating the literal "kLhm".
 */
namespace drariLin.Core.Other
{
    /// <summary>
    /// Only const members, which belong to the type itself; an instance of this struct carries no
    /// data.
    /// </summary>
    public struct RequestParameter
    {
        /// <summary>
        /// Forty names in one const declaration. Being compile-time constants, the values are
        /// copied into every assembly that uses them, so a changed value needs those assemblies
        /// rebuilt too. Casing varies between names (kWmsInventur but kWMSLagerBereich), so keep
        /// each literal exactly as written when adding or renaming.
        /// </summary>
        public const string kLhm = "kLhm",
                            kBestellung = "kBestellung",
                            kNeueBox = "kNeueBox",
                            kPicklisteVorlage = "kPicklisteVorlage",
                            kPickliste = "kPickliste",
                            cKommentar = "cKommentar",
                            cEingabe = "cEingabe",
                            fMenge = "fMenge",
                            nAuswahl = "nAuswahl",
                            nButton = "nButton",
                            cMHD = "cMHD",
                            cCharge = "cCharge",
                            cLagerPlatzName = "cLagerPlatzName",
                            cWareneingangsplatz = "cWareneingangsplatz",
                            kWmsInventur = "kWmsInventur",
                            lArtikel = "lArtikel",
                            lArtikelVorschaubild = "lArtikelVorschaubild",
                            kArtikel = "kArtikel",
                            kWarenLagerPlatz = "kWarenLagerPlatz",
                            kWarenLagerPlatzQuelle = "kWarenLagerPlatzQuelle",
                            cWarenLagerPlatzQuelle = "cWarenLagerPlatzQuelle",
                            kWarenLagerPlatzZiel = "kWarenLagerPlatzZiel",
                            kWarenLagerZiel = "kWarenLagerZiel",
                            cWarenLagerPlatzZiel = "cWarenLagerPlatzZiel",
                            nPlatzUmlagern = "nPlatzUmlagern",
                            nNachschub = "nNachschub",
                            orderBy = "orderBy",
                            orderDirection = "orderDirection",
                            nDirektOderStrecke = "nDirektOderStrecke",
                            kLieferant = "kLieferant",
                            kLieferantenbestellung = "kLieferantenbestellung",
                            lMultiArtikel = "lMultiArtikel",
                            lIgnoreList = "lIgnoreList",
                            lSeriennummern = "lSeriennummern",
                            bInventurBearbeiten = "bInventurBearbeiten",
                            kWMSLagerBereich = "kWMSLagerBereich",
                            kZustand = "kZustand",
                            kRMRetourePos = "kRMRetourePos",
                            nChangeRetoureState = "nChangeRetoureState",
                            Result = "Result";
    }
}
