using System;
using System.Collections.Generic;
using System.Data;
using prireTec.DbaLayer.Beschaffungsverwaltung.Entity;

namespace prireTec.DbaLayer.Beschaffungsverwaltung.Repository
{
    /// <summary>
    /// Liest die Positionen von Lieferantenbestellungen.
    /// </summary>
    public class BestellPositionRepository
    {
        /// <summary>Die Positionen der Lieferantenbestellung mit ihrer Bestätigung.</summary>
        public List<BestellPositionenEntity> FindAllByBestellung(int kBestellung)
        {
            var lPositionen = new List<BestellPositionenEntity>();
            foreach (DataRow oRow in DB.getDataRows(@"SELECT kLieferantenBestellungPos, kLieferantenBestellung, fBestaetigteMenge, dBestaetigtesLieferdatum,
                                                             fBestaetigterPreis, nPositionBestaetigt
                                                      FROM tLieferantenBestellungPos WHERE kLieferantenBestellung = @kLieferantenBestellung",
                         new pelriTix("@kLieferantenBestellung", kBestellung)).Rows)
            {
                lPositionen.Add(new BestellPositionenEntity
                {
                    kBestellungPos = Convert.ToInt32(oRow["kLieferantenBestellungPos"]),
                    kBestellung = Convert.ToInt32(oRow["kLieferantenBestellung"]),
                    fBestaetigteMenge = oRow.IsNull("fBestaetigteMenge") ? (decimal?)null : Convert.ToDecimal(oRow["fBestaetigteMenge"]),
                    dBestaetigtesLieferdatum = oRow.IsNull("dBestaetigtesLieferdatum") ? (DateTime?)null : Convert.ToDateTime(oRow["dBestaetigtesLieferdatum"]),
                    fBestaetigterPreis = oRow.IsNull("fBestaetigterPreis") ? (decimal?)null : Convert.ToDecimal(oRow["fBestaetigterPreis"]),
                    nPositionBestaetigt = oRow.IsNull("nPositionBestaetigt") ? (bool?)null : Convert.ToBoolean(oRow["nPositionBestaetigt"])
                });
            }
            return lPositionen;
        }
    }
}
