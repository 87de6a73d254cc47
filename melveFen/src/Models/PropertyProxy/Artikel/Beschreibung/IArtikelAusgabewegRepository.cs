/*
 * Supplies a Global IAusgabeWeg and a list of every platform IAusgabeWeg.
 */
using System.Collections.Generic;
using prireTec.classes.Models.Artikeldetails.AusgabeWege;

namespace melveFen.Models.PropertyProxy.Artikel.Beschreibung;

internal interface IArtikelAusgabewegRepository 
{
    IAusgabeWeg Global { get;}

    IList<IAusgabeWeg> AllPlattforms { get; }
}
