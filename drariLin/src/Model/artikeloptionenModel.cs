/*
 * Plain settable carrier for an article's options at one storage place: keys for article,
 * warehouse, place and area, plus place name, short code, type, id string and minimum quantity.
 */
using prireTec.classes.solsaTec;
using prireTec;
using drariLin.Core.Other;
using drariLin.Core.Helper;

namespace drariLin.Model
{
    public class artikeloptionenModel
    {
        public int kArtikel { set; get; }

        public int kWarenlager { set; get; }

        public int kWarenLagerPlatz { set; get; }

        public int kWMSLagerBereich { set; get; }

        public string cLagerPlatzName { set; get; }

        public string cKuerzel { set; get; }

        public int nTyp { set; get; }

        public string id { set; get; }

        public decimal fMindestMenge { set; get; }
    }
}
