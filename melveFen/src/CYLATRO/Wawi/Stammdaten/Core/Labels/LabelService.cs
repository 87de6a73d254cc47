using System;
using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Labels;
using CYLATRO.Wawi.Stammdaten.Core.Contracts.Labels.LabelZuweisung;
using prireTec;

namespace CYLATRO.Wawi.Stammdaten.Core.Labels;

/// <summary>
/// The labels of articles, customers, orders and invoices, each kind in its table of assignments (the tables the
/// objects' label lists read: dbo.tArtikelLabel, dbo.tKundeLabel, Verkauf.tAuftragLabel, dbo.tRechnungLabel).
/// </summary>
public class LabelService : ILabelService
{
    public void AddLabelToObjects(LabelKey label, IEnumerable<int> objektKeys, LabelTyp typ)
    {
        var (tabelle, spalte) = Zuordnung(typ);
        foreach (int objektKey in objektKeys)
        {
            DB.executeNonQuery($@"IF NOT EXISTS (SELECT 1 FROM {tabelle} WHERE {spalte} = @kObjekt AND kLabel = @kLabel)
    INSERT INTO {tabelle} ({spalte}, kLabel) VALUES (@kObjekt, @kLabel)",
                new pelriTix("@kObjekt", objektKey), new pelriTix("@kLabel", label.kLabel));
        }
    }

    public void RemoveLabelFromObjects(LabelKey label, IEnumerable<int> objektKeys, LabelTyp typ)
    {
        var (tabelle, spalte) = Zuordnung(typ);
        foreach (int objektKey in objektKeys)
        {
            DB.executeNonQuery($"DELETE FROM {tabelle} WHERE {spalte} = @kObjekt AND kLabel = @kLabel",
                new pelriTix("@kObjekt", objektKey), new pelriTix("@kLabel", label.kLabel));
        }
    }

    /// <summary>The table of the kind's assignments and its column of the object's key.</summary>
    private static (string Tabelle, string Spalte) Zuordnung(LabelTyp typ)
    {
        switch (typ)
        {
            case LabelTyp.Article:
                return ("dbo.tArtikelLabel", "kArtikel");
            case LabelTyp.Customer:
                return ("dbo.tKundeLabel", "kKunde");
            case LabelTyp.Order:
                return ("Verkauf.tAuftragLabel", "kAuftrag");
            case LabelTyp.Invoice:
                return ("dbo.tRechnungLabel", "kRechnung");
            default:
                throw new ArgumentOutOfRangeException(nameof(typ), typ, null);
        }
    }
}
