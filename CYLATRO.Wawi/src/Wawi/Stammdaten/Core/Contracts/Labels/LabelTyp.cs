namespace CYLATRO.Wawi.Stammdaten.Core.Contracts.Labels;

/// <summary>
/// The kind of objects a label is for (dbo.tLabel.nTyp): each kind has its own labels and its own assignments.
/// </summary>
public enum LabelTyp
{
    /// <summary>Articles (dbo.tArtikelLabel).</summary>
    Article = 1,

    /// <summary>Customers (dbo.tKundeLabel).</summary>
    Customer = 2,

    /// <summary>Orders (Verkauf.tAuftragLabel).</summary>
    Order = 3,

    /// <summary>Invoices (dbo.tRechnungLabel).</summary>
    Invoice = 4
}
