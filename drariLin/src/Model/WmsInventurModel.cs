/*
 * Copies cKommentar, kWmsInventur and dAngelegt from a cylatroWmsinventur through typed members,
 * and reads nAnzahl by column name, using 0 when that column is absent.
 */
using System;
using prireTec.classes.solsaTec;

namespace drariLin.Model
{
    class WmsInventurModel
    {
        public WmsInventurModel(cylatroWmsinventur inventur)
        {
            cKommentar = inventur.cKommentar;
            kWmsInventur = inventur.kWmsInventur;
            dAngelegt = inventur.dAngelegt;
            nAnzahl = inventur.GetInt32OrDefault("nAnzahl", 0);
        }
        public string cKommentar { get; set; }
        public int kWmsInventur { get; set; }
        public DateTime dAngelegt { get; set; }
        public int nAnzahl { get; set; }
    }
}
