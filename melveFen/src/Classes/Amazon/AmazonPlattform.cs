using System;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.Enums;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Services.Plattform;
using prireTec;

namespace melveFen.Classes.Amazon;

/// <summary>
/// Ein Amazon-Marktplatz aus tPlattform.
/// </summary>
public class AmazonPlattform : IAmazonPlattform
{
    public AmazonPlattform(int nPlattform, string name, string waehrung, AmazonPlattformRegion region)
    {
        PlattformKey = new PlattformKey(nPlattform);
        Name = name;
        Waehrung = waehrung;
        Region = region;
    }

    public string Name { get; }

    public PlattformKey PlattformKey { get; }

    public AmazonPlattformRegion Region { get; }

    public string Waehrung { get; }

    /// <summary>Amazon (the service lists only the platforms named "Amazon…"); the one named "Amazon.de" is Amazon_DE.</summary>
    public CYLATRO.Data.Contracts.TransferObjects.Verkauf.Plattform Plattform =>
        string.Equals(Name, "Amazon.de", StringComparison.OrdinalIgnoreCase)
            ? CYLATRO.Data.Contracts.TransferObjects.Verkauf.Plattform.Amazon_DE
            : CYLATRO.Data.Contracts.TransferObjects.Verkauf.Plattform.Amazon;

    /// <summary>
    /// Die Sprache der Aufträge des Marktplatzes (tPlattform.kSprache; keine Datei nennt die Spalte: gewählt), ohne eine die
    /// Standardsprache der Wawi (tSpracheUsed.nStandard). Beim ersten Lesen geladen.
    /// </summary>
    public SpracheKey SpracheKey => _spracheKey ??= new SpracheKey(
        DB.getDataRows("SELECT ISNULL((SELECT kSprache FROM tPlattform WHERE nPlattform = @nPlattform), (SELECT TOP 1 kSprache FROM tSpracheUsed WHERE nStandard = 1)) AS kSprache",
                       new pelriTix("@nPlattform", PlattformKey.kPlattform)).Rows
          .Cast<DataRow>().Select(row => row["kSprache"] is DBNull ? 0 : Convert.ToInt32(row["kSprache"])).FirstOrDefault());

    /// <summary>Der Code des Marktplatzes für &lt;PCODE&gt; der Auftragsanmerkung (tPlattform.cAnmerkungCode; gewählt). Beim ersten Lesen geladen.</summary>
    public string AnmerkungCode => _anmerkungCode ??= DB.getDataRows("SELECT ISNULL(cAnmerkungCode, '') AS cAnmerkungCode FROM tPlattform WHERE nPlattform = @nPlattform",
                                                                     new pelriTix("@nPlattform", PlattformKey.kPlattform)).Rows
                                                        .Cast<DataRow>().Select(row => row["cAnmerkungCode"].ToString()).FirstOrDefault() ?? string.Empty;

    private SpracheKey _spracheKey;

    private string _anmerkungCode;
}
