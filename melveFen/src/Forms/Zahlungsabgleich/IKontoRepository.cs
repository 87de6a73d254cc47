/*
 * Reads IZahlungsabgleichKonto and IZahlungsabgleichModul objects: one Konto for an Umsatz or an
 * id, or whole lists of Konten and Module. Refresh and SetImportSperre take an optional connection
 * that defaults to null, so callers may leave it out.
 */
using System.Collections.Generic;
using prireTec.BusinessLayer.Zahlungsabgleich;
using CYLATRO.Database;
using melveFen.Forms.Zahlungsabgleich.Interfaces;


namespace melveFen.Forms.Zahlungsabgleich;

public interface IKontoRepository
{
    IZahlungsabgleichKonto GetKonto(IZahlungsabgleichUmsatz umsatz);

    IZahlungsabgleichKonto GetKonto(int kontoId);

    IEnumerable<IZahlungsabgleichKonto> GetKonten();

    IEnumerable<IZahlungsabgleichKonto> GetAlleKonten();

    IEnumerable<IZahlungsabgleichModul> GetAktiveModule();

    IEnumerable<IZahlungsabgleichModul> GetVerfuegbareModule();

    void Refresh(IDatabaseConnection connection = null);

    void SetImportSperre(int kZahlungsabgleichModul, IDatabaseConnection connection = null);
}
