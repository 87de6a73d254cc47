/*
 * Flattens a cylatroWarenlagereingangZustand into settable properties. The source property names
 * differ from these: ArtNr becomes cArtNr, MhdAlsText becomes cMHD, AnzahlGesamt becomes
 * fGesAnzahl and ArtikelPk becomes kArtikel. The parameterless constructor lets a caller build an
 * entry by hand.
 */
using melveFen.Classes.Retouren.Services;
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    public class WarenlagerEingangZustandModel
    {
        /// <summary>
        /// Leaves every string null and every number 0, for callers that fill the properties
        /// themselves.
        /// </summary>
        public WarenlagerEingangZustandModel()
        {

        }

        /// <summary>
        /// A null source returns early and gives the same all-default object as the parameterless
        /// constructor, instead of throwing.
        /// </summary>
        public WarenlagerEingangZustandModel(cylatroWarenlagereingangZustand warenlagereingang)
        {
            if (warenlagereingang == null)
                return;

            cArtNr = warenlagereingang.ArtNr;
            cName = warenlagereingang.Name;
            cCharge = warenlagereingang.cChargenNr;
            cBarcode = warenlagereingang.Barcode;
            cHAN = warenlagereingang.HAN;
            // cMHD receives the text form MhdAlsText. The separate dMHD property is never set here
            // and stays null unless a caller assigns it.
            cMHD = warenlagereingang.MhdAlsText;
            cUPC = warenlagereingang.UPC;
            cISBN = warenlagereingang.ISBN;
            // fGesAnzahl and fGesAnzahlRes are copied independently, and no relation between them
            // is checked.
            fGesAnzahl = warenlagereingang.AnzahlGesamt;
            fGesAnzahlRes = warenlagereingang.AnzahlGesamtRes;
            kArtikel = warenlagereingang.ArtikelPk;
            nBild = warenlagereingang.BildVorhanden;
            rownum = warenlagereingang.Rownum;
            nTeilbar = warenlagereingang.Teilbar;
            nMHD = warenlagereingang.MhdArtikel;
            nCharge = warenlagereingang.ChargenArtikel;
            nSeriennummer = warenlagereingang.SeriennummernArtikel;
            cZustand = warenlagereingang.Zustand;
            kZustand = warenlagereingang.kZustand;
            cZustandFarbe = warenlagereingang.ZustandFarbe;
            cZustandKommentar = warenlagereingang.ZustandKommentar;
            cZustandRetourePos = warenlagereingang.ZustandRetourePos;
            cGrund = warenlagereingang.Grund;
            cGrundKommentar = warenlagereingang.GrundKommentar;
            cRetoureNr = warenlagereingang.cRetoureNr;
            kRMRetourePos = warenlagereingang.kRMRetourePos;
        }

        public int kRMRetourePos { get; set; }
        public string cRetoureNr { get; set; }
        public int kZustand { get; set; }
        public string cGrundKommentar { get; set; }
        public string cGrund { get; set; }
        public string cZustandRetourePos { get; set; }
        public string cZustandKommentar { get; set; }
        public string cZustandFarbe { get; set; }
        public string cZustand { get; set; }
        public string cArtNr { get; set; }
        public string cName { get; set; }
        public string cCharge { get; set; }
        public string cBarcode { get; set; }
        public string cHAN { get; set; }
        public string cMHD { get; set; }
        /// <summary>
        /// Not filled by the constructor, unlike cMHD.
        /// </summary>
        public string dMHD { get; set; }
        public string cUPC { get; set; }
        public string cISBN { get; set; }
        public double fGesAnzahl { get; set; }
        public double fGesAnzahlRes { get; set; }
        public int kArtikel { get; set; }
        public int nBild { get; set; }
        public int rownum { get; set; }
        public int nTeilbar { get; set; }
        public int nMHD { get; set; }
        public int nCharge { get; set; }
        public int nSeriennummer { get; set; }
    }
}
