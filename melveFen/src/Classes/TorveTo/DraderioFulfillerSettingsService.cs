/*
 * Loads one supplier's fulfilment billing settings and storage cost rules, holds edits in memory,
 * and writes them back on demand. The constructor reads the settings row and fills the billing
 * view model with its lists and choices. It also builds the warehouse view model and seeds the
 * filter, then loads every rule of the supplier into _regeln. UpdatePreview and UpdatePreviewPlatz
 * change only _regeln, and GetLagerkostenUebersicht matches each place of the filtered warehouse
 * against it. Save writes the settings row, replaces all stored rules with _regeln and reloads
 * them, while EndPreview reloads without saving. Filter.SelectedLager is the shared state that
 * decides which warehouse most methods read and change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models;
using prireTec;
using prireTec.BusinessLayer;
using prireTec.BusinessLayer.TorveTo.HaendlerEinstellungen;
using prireTec.classes.solsaTec.FulfillmentNetwork;
using Modus = prireTec.classes.solsaTec.FulfillmentNetwork.cylatroAbrechnunglagerplatzBase.AbrechnungLagerplatzModus;

namespace melveFen.Classes.TorveTo;

/// <summary>
/// The settings of one supplier of the fulfilment network, as the supplier dialog's fulfilment tab
/// (<c>LieferantenEinstellungenView</c>) edits them: its billing settings, read from and written to its row of
/// FulfillmentNetwork.tFulfillereinstellungen, and its storage cost rules in each warehouse (FulfillmentNetwork.tAbrechnungLagerplatz,
/// <see cref="Lagerkostenregeln"/>), edited as a preview that saving writes (values as parameters, through the record layer).
/// </summary>
public class DraderioFulfillerSettingsService : IDraderioFulfillerSettingsService, ILieferantenEinstellungenViewModel
{
    /// <summary>The modes of stock taking, numbered in the order the settings view lists them.</summary>
    private static readonly string[] Bestandserfassungen = { "Jährlich", "Quartal", "Monatlich", "Zum 15. und letzten des Monats", "Wöchentlich" };

    /// <summary>
    /// The supplier's settings record: the constructor reads from it, Vorhanden asks whether its
    /// row was found, and Save copies the billing view model into it before updating that row.
    /// </summary>
    private readonly cylatroFulfillereinstellungenBase _einstellungen;

    /// <summary>The supplier's rules in all its warehouses as the preview holds them.</summary>
    private List<LagerkostenRegelnDto> _regeln;

    /// <summary>Reads the settings of the supplier with the key.</summary>
    public DraderioFulfillerSettingsService(int kLieferant)
    {
        Lieferant = new FulfillmentLieferantKey(kLieferant);
        _einstellungen = new cylatroFulfillereinstellungenBase(kLieferant);

        // One entry per value of the enum, with Id as its number; the first entry is used when the
        // stored number matches none of them.
        var zeitraeume = Enum.GetValues(typeof(cylatroFulfillereinstellungenBase.AbrechnungsZeitraum))
                             .Cast<cylatroFulfillereinstellungenBase.AbrechnungsZeitraum>()
                             .Select(zeitraum => new AbrechnungsZeitraumModel { Id = (int)zeitraum, Name = zeitraum.ToString() })
                             .ToList();
        // Id is the array index, so a stored nBestandserfassung of 2 selects "Monatlich".
        var bestandserfassungen = Bestandserfassungen.Select((name, id) => new BestandserfassungModel { Id = id, Name = name }).ToList();
        // A start date of DateTime.MinValue counts as unset and is shown as today.
        Abrechnung = new AbrechnungViewModel
        {
            AbrechnungsZeitraumList = zeitraeume,
            SelectedAbrechnungsZeitraumModel = zeitraeume.FirstOrDefault(z => z.Id == _einstellungen.nAbrechnungsZeitraum) ?? zeitraeume[0],
            InitialDatum = _einstellungen.dAbrechnungBeginn == DateTime.MinValue ? DateTime.Today : _einstellungen.dAbrechnungBeginn,
            BestandserfassungList = bestandserfassungen,
            SelectedBestandserfassungModel = bestandserfassungen.FirstOrDefault(b => b.Id == _einstellungen.nBestandserfassung) ?? bestandserfassungen[0],
            Prefix = _einstellungen.cAbrechnungPrefix,
            Suffix = _einstellungen.cAbrechnungSuffix
        };
        // Sets the first preview before subscribing, because the handler only refreshes it when
        // prefix or suffix changes.
        NummerVorschauAktualisieren();
        // The view model keeps the preview as set: it follows prefix and suffix here.
        Abrechnung.PropertyChanged += AbrechnungOnPropertyChanged;

        // The view model selects the first warehouse by name; the filter takes its key, or 0 when
        // there is no warehouse.
        var lager = new LagerViewModel(kLieferant, _einstellungen.cFulfillmentUserId);
        LagerViewModel = lager;
        Filter.SelectedLieferant = kLieferant;
        Filter.SelectedLager = lager.SelectedLager?.Id ?? 0;
        // "Alle" carries 0, and GetLagerkostenUebersicht adds a type condition only for a Platztyp
        // above 0.
        Filter.AllePlatztyps.Add(new FilterValue<int>(0, "Alle"));
        // Skip(1) drops the empty placeholder that GetPlatztyps puts first, so "Alle" takes its
        // place.
        foreach (Platztyp platztyp in GetPlatztyps().Skip(1))
        {
            Filter.AllePlatztyps.Add(new FilterValue<int>(platztyp.Value, platztyp.Name));
        }

        // _regeln holds the rules of all the supplier's warehouses; the views and UpdatePreview
        // narrow them to Filter.SelectedLager.
        _regeln = Lagerkostenregeln.Laden(kLieferant);
    }

    /// <summary>True when the supplier has its row of settings (the network's sync creates it with the supplier).</summary>
    public bool Vorhanden => _einstellungen.FilledFromDB;

    /// <inheritdoc />
    public FulfillmentLieferantKey Lieferant { get; }

    /// <summary>The billing settings that the billing view binds.</summary>
    public AbrechnungViewModel Abrechnung { get; }

    /// <inheritdoc />
    public ILagerViewModel LagerViewModel { get; }

    /// <inheritdoc />
    public LagerkostenRegelnFilter Filter { get; } = new LagerkostenRegelnFilter();

    /// <inheritdoc />
    public ObservableCollection<LagerkostenRegelnDto> LagerkostenRegelnItems => new ObservableCollection<LagerkostenRegelnDto>(ImLager());

    /// <inheritdoc />
    public int LagerkostenRegelnItemCount() => ImLager().Count();

    /// <inheritdoc />
    /// <remarks>Each rule takes its billing article's number and net price.</remarks>
    public void UpdatePreview(List<LagerkostenRegelnDto> regeln)
    {
        // Replaces the shown warehouse's non-place rules with the given list, which is added as it
        // stands; place rules (Einlagerungspreise) and other warehouses' rules are kept.
        _regeln.RemoveAll(regel => regel.WarenlagerKey?.kWarenlager == Filter.SelectedLager && regel.Modus != (int)Modus.Einlagerungspreise);
        foreach (LagerkostenRegelnDto regel in regeln)
        {
            // One article query per rule.
            Artikel(regel);
            _regeln.Add(regel);
        }
    }

    /// <inheritdoc />
    public void UpdatePreviewPlatz(List<LagerkostenRegelnDto> plaetze)
    {
        foreach (LagerkostenRegelnDto platz in plaetze)
        {
            // Drops the place's earlier place rule first, so sending a place again replaces its
            // rule instead of adding a second one.
            _regeln.RemoveAll(regel => regel.Modus == (int)Modus.Einlagerungspreise && regel.WarenLagerPlatzKey?.kWarenLagerPlatz == platz.WarenLagerPlatzKey?.kWarenLagerPlatz);
            // A place without an article only loses its rule, which is how its pricing is cleared.
            if (platz.ArtikelKey != null)
            {
                // The mode is forced to Einlagerungspreise whatever the caller set, which keeps
                // UpdatePreview from removing the rule.
                platz.Modus = (int)Modus.Einlagerungspreise;
                Artikel(platz);
                _regeln.Add(platz);
            }
        }
    }

    /// <inheritdoc />
    public void EndPreview()
    {
        // Discards unsaved preview edits by reloading the stored rules.
        _regeln = Lagerkostenregeln.Laden(Lieferant.kLieferant);
    }

    /// <inheritdoc />
    public IList<LagerkostenRegelnDto> GetLagerkostenUebersicht()
    {
        var parameter = new List<pelriTix> { new pelriTix("@kWarenLager", Filter.SelectedLager) };
        // kWMSLagerBereich is one area the place belongs to, or 0 when it has none; Finden uses it
        // to match area rules.
        string sql = @"SELECT tWarenLagerPlatz.kWarenLagerPlatz, tWarenLagerPlatz.cName, tWarenLagerPlatz.kWarenLagerPlatzTyp, tWarenLagerPlatzTyp.cName AS cPlatztyp,
                ISNULL((SELECT TOP 1 kWMSLagerBereich FROM dbo.tWMSLagerBereichPlatz WHERE tWMSLagerBereichPlatz.kWarenLagerPlatz = tWarenLagerPlatz.kWarenLagerPlatz), 0) AS kWMSLagerBereich
            FROM dbo.tWarenLagerPlatz
            LEFT JOIN dbo.tWarenLagerPlatzTyp ON tWarenLagerPlatzTyp.kWarenLagerPlatzTyp = tWarenLagerPlatz.kWarenLagerPlatzTyp
            WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager";
        if (!string.IsNullOrWhiteSpace(Filter.Platz))
        {
            sql += " AND tWarenLagerPlatz.cName LIKE @cPlatz";
            // Matches the text anywhere in the name, so "A1" finds "RA12".
            parameter.Add(new pelriTix("@cPlatz", "%" + Filter.Platz.Trim() + "%"));
        }

        if (Filter.Platztyp > 0)
        {
            sql += " AND tWarenLagerPlatz.kWarenLagerPlatzTyp = @kWarenLagerPlatzTyp";
            parameter.Add(new pelriTix("@kWarenLagerPlatzTyp", Filter.Platztyp));
        }

        // Turns each place row into a row of the overview, with the rule values that the preview
        // gives for that place.
        return DB.getDataRows(sql + " ORDER BY tWarenLagerPlatz.cName", parameter.ToArray()).Rows.Cast<DataRow>().Select(zeile =>
        {
            int kPlatz = Convert.ToInt32(zeile["kWarenLagerPlatz"]);
            // A place without a type counts as type 0.
            int kPlatztyp = zeile.IsNull("kWarenLagerPlatzTyp") ? 0 : Convert.ToInt32(zeile["kWarenLagerPlatzTyp"]);
            // Looks up the preview rule for this place from its warehouse, area, type and key;
            // regel is null when none is found.
            LagerkostenRegelnDto regel = Lagerkostenregeln.Finden(_regeln, Filter.SelectedLager, Convert.ToInt32(zeile["kWMSLagerBereich"]), kPlatztyp, kPlatz);
            // A place without a rule shows mode Lager and calculation 0, and its key, article,
            // number and price stay null; otherwise the mode comes from ModusVon(regel).
            return new LagerkostenRegelnDto
            {
                LieferantKey = new LieferantKey(Lieferant.kLieferant),
                WarenlagerKey = new WarenlagerKey(Filter.SelectedLager),
                WarenLagerPlatzKey = new WarenLagerPlatzKey(kPlatz),
                WarenLagerPlatzTyp = kPlatztyp,
                Platz = Convert.ToString(zeile["cName"]),
                Platztyp = zeile.IsNull("cPlatztyp") ? string.Empty : Convert.ToString(zeile["cPlatztyp"]),
                RegelNr = regel?.RegelNr,
                LagerkostenBerechnung = regel?.LagerkostenBerechnung ?? 0,
                ArtikelKey = regel?.ArtikelKey,
                Artikelnummer = regel?.Artikelnummer,
                VkPreis = regel?.VkPreis,
                Modus = regel == null ? (int)Modus.Lager : (int)Lagerkostenregeln.ModusVon(regel)
            };
        }).ToList();
    }

    /// <inheritdoc />
    public Lagerbereich[] GetLagerbereiche()
    {
        // The empty placeholder comes first, followed by the shown warehouse's areas sorted by
        // abbreviation.
        return new[] { Lagerbereich.EmptyLagerbereich }.Concat(DB.getDataRows("SELECT kWMSLagerBereich, cKuerzel FROM dbo.tWMSLagerBereich WHERE kWarenLager = @kWarenLager ORDER BY cKuerzel",
                new pelriTix("@kWarenLager", Filter.SelectedLager)).Rows.Cast<DataRow>()
            .Select(zeile => new Lagerbereich(Convert.ToInt32(zeile["kWMSLagerBereich"]), Convert.ToString(zeile["cKuerzel"]))))
            .ToArray();
    }

    /// <inheritdoc />
    public Platztyp[] GetPlatztyps()
    {
        // The placeholder at index 0 is the entry the constructor skips.
        return new[] { Platztyp.EmptyPlatztyp }.Concat(DB.getDataRows("SELECT kWarenLagerPlatzTyp, cName FROM dbo.tWarenLagerPlatzTyp ORDER BY cName").Rows.Cast<DataRow>()
            .Select(zeile => new Platztyp(Convert.ToInt32(zeile["kWarenLagerPlatzTyp"]), Convert.ToString(zeile["cName"]))))
            .ToArray();
    }

    /// <inheritdoc />
    public BerechnungType[] GetBerechnungTypes() => Lagerkostenregeln.BerechnungTypes;

    /// <inheritdoc />
    public void Save()
    {
        // Throws before anything is written when the settings row was not found.
        if (!Vorhanden)
        {
            throw new InvalidOperationException($"Der Lieferant {Lieferant.kLieferant} hat keine Fulfillment-Einstellungen.");
        }

        // A null prefix or suffix is stored as an empty string, and a missing selection as 0.
        _einstellungen.cAbrechnungPrefix = Abrechnung.Prefix ?? string.Empty;
        _einstellungen.cAbrechnungSuffix = Abrechnung.Suffix ?? string.Empty;
        _einstellungen.nAbrechnungsZeitraum = Abrechnung.SelectedAbrechnungsZeitraumModel?.Id ?? 0;
        _einstellungen.dAbrechnungBeginn = Abrechnung.InitialDatum;
        _einstellungen.nBestandserfassung = Abrechnung.SelectedBestandserfassungModel?.Id ?? 0;
        _einstellungen.updateInDB();

        // The rules are written anew as the preview holds them.
        DB.executeNonQuery("DELETE FROM FulfillmentNetwork.tAbrechnungLagerplatz WHERE kLieferant = @kLieferant", new pelriTix("@kLieferant", Lieferant.kLieferant));
        // Inserts the rules of every warehouse, not only the one shown; a missing key is stored as
        // 0.
        foreach (LagerkostenRegelnDto regel in _regeln)
        {
            new cylatroAbrechnunglagerplatzBase
            {
                kLieferant = Lieferant.kLieferant,
                kWarenLager = regel.WarenlagerKey?.kWarenlager ?? 0,
                kWMSLagerBereich = regel.WarenLagerBereichKey?.kLagerBereich ?? 0,
                kWarenLagerPlatzTyp = regel.WarenLagerPlatzTyp,
                kWarenLagerPlatz = regel.WarenLagerPlatzKey?.kWarenLagerPlatz ?? 0,
                nLagerkostenBerechnung = regel.LagerkostenBerechnung,
                kArtikel = regel.ArtikelKey?.kArtikel ?? 0,
                nModus = regel.Modus
            }.insertInDB();
        }

        // Reloads the rules, so _regeln matches the rows just inserted.
        _regeln = Lagerkostenregeln.Laden(Lieferant.kLieferant);
    }

    /// <summary>The preview's rules of the warehouse shown.</summary>
    private IEnumerable<LagerkostenRegelnDto> ImLager() => _regeln.Where(regel => regel.WarenlagerKey?.kWarenlager == Filter.SelectedLager);

    /// <summary>Gives the rule its billing article's number and net price.</summary>
    private static void Artikel(LagerkostenRegelnDto regel)
    {
        // Without an article key no query runs, and number and price are set to null.
        DataRow artikel = regel.ArtikelKey == null ? null
            : DB.getSingleDataRow("SELECT cArtNr, fVKNetto FROM dbo.tArtikel WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", regel.ArtikelKey.kArtikel));
        regel.Artikelnummer = artikel == null ? null : Convert.ToString(artikel["cArtNr"]);
        // A NULL price stays null instead of becoming 0.
        regel.VkPreis = artikel == null || artikel.IsNull("fVKNetto") ? (decimal?)null : Convert.ToDecimal(artikel["fVKNetto"]);
    }

    private void AbrechnungOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Other property changes leave the number preview alone.
        if (e.PropertyName == nameof(AbrechnungViewModel.Prefix) || e.PropertyName == nameof(AbrechnungViewModel.Suffix))
        {
            NummerVorschauAktualisieren();
        }
    }

    /// <summary>The preview of the first billing number with the prefix and suffix.</summary>
    private void NummerVorschauAktualisieren()
    {
        // For example, prefix "AB-" and suffix "-X" give "AB-1-X".
        Abrechnung.NummerComplete = $"{Abrechnung.Prefix}1{Abrechnung.Suffix}";
    }
}
