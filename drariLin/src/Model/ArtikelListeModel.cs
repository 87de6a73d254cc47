/*
 * Article list of one storage place for templates. Through BaseModel, ToLiquid exposes
 * kWarenLagerPlatz, lGebinde and nAnzahlGes, but not the public fields lArtikel and lAlleArtikel,
 * because it reads properties only.
 */
namespace drariLin.Model
{
    using System.Collections.Generic;

    using drariLin.Core.Model;

    public class ArtikelListeModel : BaseModel
    {
        public int kWarenLagerPlatz { get; set; }

        public List<GebindeArtikel> lGebinde { get; set; }

        //Kommissioniervorchl?ge
        public List<EinlagerungArtikelModel> lArtikel;

        //Alle Artikel des Warenlagerplatzes.
        public List<EinlagerungArtikelModel> lAlleArtikel;

        public int nAnzahlGes { get; set; }

        public ArtikelListeModel()
        {
        }
    }
}
