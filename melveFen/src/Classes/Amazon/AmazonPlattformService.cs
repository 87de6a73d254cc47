using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform;
using prireTec;

namespace melveFen.Classes.Amazon;

/// <summary>
/// Die Amazon-Marktplätze der Wawi: die Plattformen aus tPlattform, deren Name mit "Amazon" beginnt. Das Ende des Namens
/// ab dem ersten Punkt (".de", ".com") gibt das Land: USA (".com") und Kanada (".ca") sind Nordamerika, alle anderen
/// Europa; das Bild des Landes ist das der Marktplatzauswahl (cylatroComboBoxAmazon).
/// </summary>
public class AmazonPlattformService : IAmazonPlattformService
{
    public List<IAmazonPlattform> GetPlattforms()
    {
        return DB.getDataRows("SELECT nPlattform, cName, cWaehrung FROM tPlattform WHERE cName LIKE 'Amazon%' ORDER BY nPlattform")
                 .Rows.Cast<DataRow>()
                 .Select(row => new AmazonPlattform(int.Parse(row["nPlattform"].ToString()), row["cName"].ToString(), row["cWaehrung"].ToString(),
                                                    Land(row["cName"].ToString()) is ".com" or ".ca" ? AmazonPlattformRegion.NorthAmerica : AmazonPlattformRegion.EUROPAEISCHE_UNION))
                 .ToList<IAmazonPlattform>();
    }

    /// <summary>
    /// Der Marktplatz der Marktplatz-ID von Amazon (tPlattform.cMarketplaceId; keine Datei nennt die Spalte: gewählt,
    /// prireTec/sql/Marktplatzverwaltung.Amazon.sql); ein neuer Schlüssel, wo keiner sie hat.
    /// </summary>
    public PlattformKey GetPlattformByMarketplaceId(string marketplaceId)
    {
        if (string.IsNullOrEmpty(marketplaceId))
        {
            return new PlattformKey(0);
        }
        var rows = DB.getDataRows("SELECT nPlattform FROM tPlattform WHERE cMarketplaceId = @cMarketplaceId AND cName LIKE 'Amazon%'",
                                  new pelriTix("@cMarketplaceId", marketplaceId)).Rows;
        return new PlattformKey(rows.Count == 0 ? 0 : int.Parse(rows[0]["nPlattform"].ToString()));
    }

    public IEnumerable<IAmazonPlattform> GetPlattformsByRegion(AmazonPlattformRegion region)
    {
        return GetPlattforms().Where(plattform => plattform.Region == region).ToList();
    }

    public string GetCountryBitmapResourceKey(PlattformKey plattformKey)
    {
        var plattform = GetPlattforms().FirstOrDefault(item => item.PlattformKey.kPlattform == plattformKey.kPlattform);
        if (plattform == null)
        {
            return null;
        }
        using (var marktplatzauswahl = new talteNor.cylatroComboBoxAmazon())
        {
            return marktplatzauswahl.Laender[Land(plattform.Name)] as string;
        }
    }

    /// <summary>
    /// Das Ende des Marktplatznamens ab dem ersten Punkt ("Amazon.co.uk" gibt ".co.uk"); leer ohne Punkt.
    /// </summary>
    private static string Land(string name)
    {
        int punkt = name.IndexOf('.');
        return punkt < 0 ? string.Empty : name.Substring(punkt);
    }
}
