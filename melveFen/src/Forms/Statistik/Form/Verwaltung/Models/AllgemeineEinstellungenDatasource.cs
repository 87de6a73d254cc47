using System.Collections.Generic;
using CYLATRO.Statistik.Oeffentlich.Baukaesten;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;

namespace melveFen.Forms.Statistik.Form.Verwaltung.Models;

/// <summary>
/// What the settings' grouping and fanning-out boxes offer.
/// </summary>
public class AllgemeineEinstellungenDatasource
{
    public List<BausteinAuswahlFeld> VerfuegbareGruppierungen { get; } = BaukastenAuswaehlbareFelder.Gruppierungen;

    public List<BausteinAuswahlFeld> VerfuegbareAuffaecherungen { get; } = BaukastenAuswaehlbareFelder.Auffaecherungen;
}
