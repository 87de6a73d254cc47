/*
 * Carries the result of an info lookup back to the screen. A step marker records which of the
 * three setters ran, and each setter turns the data-layer lists into display models kept in
 * ArrayLists. A setter overwrites only its own properties, so values from an earlier call on the
 * same instance stay in place.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using drariLin.Core.Model;
using prireTec;
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    public class InfoViewModel
    {
        public enum Step
        {
            Eingabe,
            Artikel,
            Lagerplatz,
            Box,
            Auswahl
        };
        /// <summary>
        /// Set by setArtikel, setLagerplatz or setBox; this class never assigns Eingabe or Auswahl.
        /// </summary>
        public Step eNextStep { get; private set; }

        public enum Auswahl
        {
            Alle,
            Artikel,
            Lagerplatz,
            Box
        };

        //Artikel
        public string ojallaZa { get; private set; }
        public List<string> lBilder { get; private set; }

        //Lagerplatz
        public ArrayList lArtikelLagerplatz { get; private set; }

        //Beide
        public ArrayList lWarenlagerplaetze{ get; private set; }
        public ArrayList lArtikelBox { get; private set; }
        public ArrayList lBoxen { get; private set; }

        //Box
        public mdeBox oLhm;

        //StandInfo
        public InfoLagerplatzModel oWarenlagerplatz { get; private set; }

        public void setArtikel(cylatroObject ojallaZa, cylatroWarenlagerplatzList lWarenlagerplaetze, cylatroLhmList lBoxen)
        {
            eNextStep = Step.Artikel;

            // Reads every property of the article into a name-to-string map, turning missing
            // values into empty strings. It then serializes the map as one flat JSON object whose
            // values are all strings.
            var dictionary = ojallaZa.GetProperties().ToDictionary(property => property.Name, property => ojallaZa.GetStringOrDefault
                (property.Name, ""));
            var artikelJSON = JsonConvert.SerializeObject(dictionary);

            this.ojallaZa = artikelJSON;

            // Each storage place becomes one list display model, kept in the same order as the
            // source list.
            this.lWarenlagerplaetze = new ArrayList(lWarenlagerplaetze.Select(platz => new InfoLagerplatzListeModel(platz)).ToList());

            this.lBoxen = new ArrayList(lBoxen.Select(box => new mdeBox(box)).ToList());
        }

        public void setLagerplatz(cylatroWarenlagerplatz oWarenlagerplatz, cylatroWarenlagereingangList lArtikelLagerplatz)
        {
            eNextStep = Step.Lagerplatz;

            var artikel = lArtikelLagerplatz.Select(eingang => new mdeWarenlagereingang(eingang)).ToList();

            this.lArtikelLagerplatz = new ArrayList(artikel);
            this.oWarenlagerplatz = new InfoLagerplatzModel(oWarenlagerplatz);
        }

        public void setBox(cylatroLhm oLhm, cylatroVwmsboxartikelList lArtikelBox)
        {
            eNextStep = Step.Box;

            this.oLhm = new mdeBox(oLhm);
            this.lArtikelBox = new ArrayList(lArtikelBox.Select(artikel => new WmsBoxenArtikelModel(artikel)).ToList());
        }
    }
}
