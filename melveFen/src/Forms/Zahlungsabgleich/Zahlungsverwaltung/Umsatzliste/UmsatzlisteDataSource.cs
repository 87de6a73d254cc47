/*
 * Supplies the transaction list view with data. It builds a filter whose account choices come from
 * the account repository and limits the transaction type by user rights. Whenever the filter fires
 * Search, it raises DataChanged. GetData and GetCount query the repository with the current
 * filter, and Sort writes the view's sort columns into that filter. For a selected transaction,
 * GetDetailsFor builds parent and child entries of linked account movements. GetRelatedItemsFor
 * lazily reads the receipt behind each assigned payment through one database batch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using melveFen.Classes.ListView;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Database;
using CYLATRO.Entities.dbo.Table;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.DbaLayer.Zahlungsabgleich.Repository;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using prireTec.BusinessLayer;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Umsatzliste;

#nullable enable

[HasSettings("Umsätze")]
public sealed class UmsatzlisteDataSource : IListViewDataSource<UmsatzViewModel>, IListViewSortableCollection
{
    /// <summary>
    /// Shared row shape for credit notes, invoices, orders and incoming invoices; each query in
    /// GetRelatedItemsFor aliases its columns to these Column names so all four map onto the same
    /// properties.
    /// </summary>
    private sealed class BelegEntity
    {
        [Column("kBeleg")]
        public int Id { get; set; }
        
        [Column("cBelegNr")]
        public string? ReceiptNo { get; set; }
        
        [Column("dDatum")]
        public DateTime Date { get; set; }
        
        [Column("fBetrag")]
        public decimal Amount { get; set; }
        
        [Column("cWaehrung")]
        public string? Currency { get; set; }
    } 

    /// <summary>
    /// Raised with EventArgs.Empty both by Refresh and whenever the filter fires Search.
    /// </summary>
    public event EventHandler<EventArgs>? DataChanged;
    
    [IsSetting("Filter")]
    public UmsatzFilter Filter { get; }

    private readonly IKontoRepository _kontoRepository;
    /// <summary>
    /// GetDetailsFor does not use this instance; it creates its own repository.
    /// </summary>
    private readonly UmsatzRepository _repository = new UmsatzRepository();
    public UmsatzlisteDataSource(
        IKontoRepository kontoRepository
    )
    {
        _kontoRepository = kontoRepository;
        // The account source is passed as a delegate rather than a list, so the account query runs
        // only when the filter invokes it.
        Filter = new UmsatzFilter(GetSichtbareKonten);

        // The two right checks run in order, and the second can overwrite the first. A user
        // lacking both rights first gets Ausgage, then Einnahme, and ends up with Einnahme.
        if (!Rechte.Instance.CheckRecht(BenutzerRecht.FinanzenBankkontoInformationAnzeigen))
        {
            Filter.UmsatzTyp = UmsatzFilter.FilterUmsatzTyp.Ausgage;
        }
        if (!Rechte.Instance.CheckRecht(BenutzerRecht.ZahllaufAnzeigen))
        {
            Filter.UmsatzTyp = UmsatzFilter.FilterUmsatzTyp.Einnahme;
        }

        // Turns every filter search into a DataChanged notification for the view.
        Filter.Search += (sender, args) => RaiseDataChanged();
    }

    /// <summary>
    /// Accounts are sorted by display name and FilterKonto.None is prepended after sorting, so it
    /// always stays first; the sequence is deferred and re-queries the repository on each
    /// enumeration.
    /// </summary>
    private IEnumerable<FilterKonto> GetSichtbareKonten() =>
        _kontoRepository.GetKonten()
            .Select(konto => new FilterKonto(konto.Anzeigename, konto.Id))
            .OrderBy(konto => konto.Name)
            .Prepend(FilterKonto.None);
    
    public void Refresh()
    {
        RaiseDataChanged();
    }
    
    private void OnDataChanged(EventArgs args)
    {
        DataChanged?.Invoke(this, args);
    }
    private void RaiseDataChanged()
    {
        OnDataChanged(EventArgs.Empty);
    }

    public IEnumerable<UmsatzViewModel> GetData()
    {
        // The projection to view models is deferred and happens as the caller enumerates.
        return _repository.FindAll(Filter)
            .Select(umsatz => new UmsatzViewModel(umsatz));
    }
    
    public int GetCount()
    {
        return _repository.Count(Filter);
    }

    /// <summary>
    /// A selected movement without a reference id is treated as the parent, and the movements
    /// referencing its TransaktionId become its children. If it has a reference id, the movements
    /// with that id become the parents, and the movements referencing that same id become children.
    /// Returns null rather than an empty list when nothing was found.
    /// </summary>
    internal IEnumerable<ZusammenhaengendeKontobewegungViewModel>? GetDetailsFor(UmsatzViewModel selectedItem)
    {
        var items = new List<ZusammenhaengendeKontobewegungViewModel>();
        var repository = new UmsatzRepository();

        int parentId;
        string? lookUpTransaktionId = null;
        
        if (string.IsNullOrEmpty(selectedItem.ReferenzTransaktionId))
        {
            // The selected movement becomes the single parent entry with parent id 0, and its
            // NodeId is used as the parent of all children.
            items.Add(new ZusammenhaengendeKontobewegungViewModel(selectedItem.Entity, 0));
            lookUpTransaktionId = selectedItem.Entity.TransaktionId;
            parentId = items.First().NodeId;
        }
        else
        {
            var parent = repository.FindByTransaktionId(
                selectedItem.Business.ZahlungsabgleichKontoId, 
                selectedItem.ReferenzTransaktionId
            );
            items.AddRange(parent.Select(item => new ZusammenhaengendeKontobewegungViewModel(item, 0)));
            // If no movement with the referenced id exists, parentId falls back to 0, the same
            // value the parent entries carry.
            parentId = items.FirstOrDefault()?.NodeId ?? 0;
            lookUpTransaktionId = selectedItem.ReferenzTransaktionId;    
        }

        // A parent without its own TransaktionId has nothing that could reference it, so the child
        // lookup is skipped.
        if (!string.IsNullOrEmpty(lookUpTransaktionId))
        {
            items.AddRange(
                repository.FindByReferenzTransaktionId(
                    selectedItem.Business.ZahlungsabgleichKontoId,
                    lookUpTransaktionId
                ).Select(
                    item => new ZusammenhaengendeKontobewegungViewModel(
                        item, 
                        parentId
                    )
                )
            );
        }
        
        return items.Any() ? items : null;
    }

    /// <summary>
    /// Iterator method: the connection and batch are opened only when enumeration starts and are
    /// disposed when it ends or the enumerator is disposed. For each payment, only the first set id
    /// counts, in the order credit note, invoice, order, incoming invoice. A payment with none of
    /// these ids yields nothing.
    /// </summary>
    internal IEnumerable<ZugeordneterBelegViewModel>? GetRelatedItemsFor(UmsatzViewModel selectedItem)
    {
        using var connection = DbConnectionManager.Current.GetDatabaseConnection();
        using var batch = connection.BeginBatch();

        // Payments assigned to the selected transaction are found through
        // ZahlungsabgleichUmsatzId.
        var zahlungen = batch.Select<ZahlungEntity>().Where(zahlung => zahlung.ZahlungsabgleichUmsatzId == selectedItem.Id).FindAll();
        foreach (var zahlung in zahlungen)
        {
            // GetValueOrDefault(0) makes a null id and an id of 0 both count as unset.
            if (zahlung.GutschriftId.GetValueOrDefault(0) != 0)
            {
                var gutschrift = batch.Query<BelegEntity>(
                    """
                    SELECT
                        tgutschrift.kGutschrift AS kBeleg,
                        tgutschrift.cGutschriftNr AS cBelegNr,
                        tgutschrift.dErstellt AS dDatum,
                    	tgutschrift.fPreis AS fBetrag,
                        tgutschrift.cWaehrung AS cWaehrung
                    FROM dbo.tgutschrift
                    WHERE tgutschrift.kGutschrift = @kGutschrift
                    """, 
                    new
                    {
                        kGutschrift = zahlung.GutschriftId.GetValueOrDefault(0)
                    }
                ).FirstOrDefault();

                // A receipt id with no matching row yields nothing for this payment.
                if (gutschrift != null)
                {
                    // A credit note on a payment that also carries an invoice id becomes
                    // StornoGutschriftNachRechnung; otherwise it becomes StornoGutschrift. The
                    // assigned amount is capped at the transaction amount: a payment of 120 on a
                    // transaction of 100 shows 100. It uses the receipt's currency.
                    yield return new ZugeordneterBelegViewModel(
                        zahlung.RechnungId.GetValueOrDefault(0) == 0 ? BelegTyp.StornoGutschrift : BelegTyp.StornoGutschriftNachRechnung, 
                        gutschrift.Id, 
                        gutschrift.ReceiptNo, 
                        gutschrift.Date, 
                        new Amount(gutschrift.Amount, gutschrift.Currency),
                        new Amount(Math.Min(zahlung.Betrag, (decimal) selectedItem.Betrag), gutschrift.Currency)
                    );
                }
            }
            else if (zahlung.RechnungId.GetValueOrDefault(0) != 0)
            {
                // The invoice total comes from the inner join to tRechnungEckdaten, so an invoice
                // without a row there returns nothing and is skipped.
                var rechnung = batch.Query<BelegEntity>(
                    """
                    SELECT
                        tRechnung.kRechnung AS kBeleg,
                        tRechnung.cRechnungsNr AS cBelegNr,
                        tRechnung.dErstellt AS dDatum,
                    	tRechnungEckdaten.fVkBruttoGesamt AS fBetrag,
                        tRechnung.cWaehrung AS cWaehrung
                    FROM Rechnung.tRechnung
                    JOIN Rechnung.tRechnungEckdaten ON tRechnungEckdaten.kRechnung = tRechnung.kRechnung
                    WHERE tRechnung.kRechnung = @kRechnung
                    """, 
                    new
                    {
                        kRechnung = zahlung.RechnungId.GetValueOrDefault(0)
                    }
                ).FirstOrDefault();

                if (rechnung != null)
                {
                    yield return new ZugeordneterBelegViewModel(
                        BelegTyp.Rechnung, 
                        rechnung.Id, 
                        rechnung.ReceiptNo, 
                        rechnung.Date, 
                        new Amount(rechnung.Amount, rechnung.Currency),
                        new Amount(Math.Min(zahlung.Betrag, (decimal) selectedItem.Betrag), rechnung.Currency)
                    );
                }
            }
            else if (zahlung.BestellungId.GetValueOrDefault(0) != 0)
            {
                // The order total is the gross value from tAuftragEckdaten, joined the same way as
                // for invoices.
                var bestellung = batch.Query<BelegEntity>(
                    """
                    SELECT
                        tAuftrag.kAuftrag AS kBeleg,
                        tAuftrag.cAuftragsNr AS cBelegNr,
                        tAuftrag.dErstellt AS dDatum,
                    	tAuftragEckdaten.fWertBrutto AS fBetrag,
                        tAuftrag.cWaehrung AS cWaehrung
                    FROM Verkauf.tAuftrag
                    JOIN Verkauf.tAuftragEckdaten ON tAuftragEckdaten.kAuftrag = tAuftrag.kAuftrag
                    WHERE tAuftrag.kAuftrag = @kAuftrag
                    """, 
                    new
                    {
                        kAuftrag = zahlung.BestellungId.GetValueOrDefault(0)
                    }
                ).FirstOrDefault();

                if (bestellung != null)
                {
                    yield return new ZugeordneterBelegViewModel(
                        BelegTyp.Bestellung, 
                        bestellung.Id, 
                        bestellung.ReceiptNo, 
                        bestellung.Date, 
                        new Amount(bestellung.Amount, bestellung.Currency),
                        new Amount(Math.Min(zahlung.Betrag, (decimal) selectedItem.Betrag), bestellung.Currency)
                    );
                }
            }
            else if (zahlung.EingangsrechnungId.GetValueOrDefault(0) != 0)
            {
                // Sums each line's gross value, (1 + VAT/100) × quantity × net, plus that line's
                // extra costs grossed up by their own VAT. ISNULL adds 0 for lines without extra
                // costs. Example: VAT 19, quantity 2, net 10 gives 23.8; one extra cost of 5 at 19
                // gives 5.95; total 29.75. The currency is the literal 'N/A'.
                var eingangsrechnung = batch.Query<BelegEntity>(
                    """
                    SELECT
                        tEingangsrechnung.kEingangsrechnung AS kBeleg,
                        tEingangsrechnung.cEigeneRechnungsnummer AS cBelegNr,
                        tEingangsrechnung.dBelegdatum AS dDatum,
                    	Positionen.fBetrag AS fBetrag,
                        'N/A' AS cWaehrung
                    FROM dbo.tEingangsrechnung
                    CROSS APPLY (SELECT 
                    	SUM((1 + (tEingangsRechnungPos.fMwSt / 100)) * tEingangsrechnungPos.fMenge * tEingangsrechnungPos.fEKNetto + ISNULL(Zusatzkosten.fBetrag, 0.0)) AS fBetrag 
                    	FROM dbo.tEingangsrechnungPos 
                    	OUTER APPLY (
                    		SELECT SUM((1 + (tEingangsrechnungPosZusatzkosten.fMwst / 100)) * tEingangsrechnungPosZusatzkosten.dWert) AS fBetrag
                    		FROM dbo.tEingangsrechnungPosZusatzkosten
                    		WHERE tEingangsrechnungPosZusatzkosten.kEingangsrechnungPos = tEingangsrechnungPos.kEingangsrechnungPos
                    	) AS Zusatzkosten
                    	WHERE tEingangsrechnungPos.kEingangsrechnung = tEingangsrechnung.kEingangsrechnung
                    ) AS Positionen
                    WHERE tEingangsrechnung.kEingangsrechnung = @kEingangsrechnung
                    """, 
                    new
                    {
                        kEingangsrechnung = zahlung.EingangsrechnungId.GetValueOrDefault(0)
                    }
                ).FirstOrDefault();

                if (eingangsrechnung != null)
                {
                    yield return new ZugeordneterBelegViewModel(
                        BelegTyp.Eingangsrechnung, 
                        eingangsrechnung.Id, 
                        eingangsrechnung.ReceiptNo,
                        eingangsrechnung.Date, 
                        new Amount(eingangsrechnung.Amount, eingangsrechnung.Currency),
                        new Amount(Math.Min(zahlung.Betrag, (decimal) selectedItem.Betrag), eingangsrechnung.Currency)
                    );
                }
            }
        }
    }

    /// <summary>
    /// Does nothing unless the filter implements IFilterSupportsSorting. Only sortable columns are
    /// kept, each mapped to its property name and transformed order.
    /// </summary>
    public void Sort(IReadOnlyCollection<SortInfo> sortInfo)
    {
        if(Filter is IFilterSupportsSorting filter)
        {
            var sortingList = sortInfo
                .Where(si => si.Column.Sortable)
                .Select(si => new FilterSortInfo(GetPropertyName(si.Column), si.SortOrder.Transform()))
                .ToList();

            // An unchanged sort list leaves filter.Sorting as it is.
            if (filter.Sorting is not null && sortingList.SequenceEqual(filter.Sorting))
            {
                return;
            }

            filter.Sorting = sortingList;
        }
    }

    /// <summary>
    /// Prefers the column's PropertyName and falls back to its Identifier when that is null or
    /// empty; a null column gives null.
    /// </summary>
    private string? GetPropertyName(CYLATRO.Framework.Core.Attributes.Helper.Forms.IListViewColumn? column)
    {
        if (column is null)
        {
            return null;
        }

        if(!string.IsNullOrEmpty(column.PropertyName))
        {
            return column.PropertyName;
        }

        return column.Identifier;
    }
}
