using System;
using System.ComponentModel;
using System.Linq;
using CYLATRO.Wawi.Contracts.FulfillmentNetwork;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Einstellungen;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Keys;
using melveFen.Forms.Einkauf.Lieferantenverwaltung.TorveTo.Models;
using prireTec.classes.solsaTec.FulfillmentNetwork;

namespace melveFen.Classes.TorveTo;

/// <summary>
/// The settings of one supplier of the fulfilment network, as the supplier dialog's fulfilment tab
/// (<c>LieferantenEinstellungenView</c>) edits them: its billing settings, read from and written to its row of
/// FulfillmentNetwork.tFulfillereinstellungen (values as parameters, through the record layer).
/// </summary>
public class DraderioFulfillerSettingsService : IDraderioFulfillerSettingsService, ILieferantenEinstellungenViewModel
{
    /// <summary>The modes of stock taking, numbered in the order the settings view lists them.</summary>
    private static readonly string[] Bestandserfassungen = { "Jährlich", "Quartal", "Monatlich", "Zum 15. und letzten des Monats", "Wöchentlich" };

    private readonly cylatroFulfillereinstellungenBase _einstellungen;

    /// <summary>Reads the settings of the supplier with the key.</summary>
    public DraderioFulfillerSettingsService(int kLieferant)
    {
        Lieferant = new FulfillmentLieferantKey(kLieferant);
        _einstellungen = new cylatroFulfillereinstellungenBase(kLieferant);

        var zeitraeume = Enum.GetValues(typeof(cylatroFulfillereinstellungenBase.AbrechnungsZeitraum))
                             .Cast<cylatroFulfillereinstellungenBase.AbrechnungsZeitraum>()
                             .Select(zeitraum => new AbrechnungsZeitraumModel { Id = (int)zeitraum, Name = zeitraum.ToString() })
                             .ToList();
        var bestandserfassungen = Bestandserfassungen.Select((name, id) => new BestandserfassungModel { Id = id, Name = name }).ToList();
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
        NummerVorschauAktualisieren();
        // The view model keeps the preview as set: it follows prefix and suffix here.
        Abrechnung.PropertyChanged += AbrechnungOnPropertyChanged;
    }

    /// <summary>True when the supplier has its row of settings (the network's sync creates it with the supplier).</summary>
    public bool Vorhanden => _einstellungen.FilledFromDB;

    /// <inheritdoc />
    public FulfillmentLieferantKey Lieferant { get; }

    /// <summary>The billing settings that the billing view binds.</summary>
    public AbrechnungViewModel Abrechnung { get; }

    /// <inheritdoc />
    public void Save()
    {
        if (!Vorhanden)
        {
            throw new InvalidOperationException($"Der Lieferant {Lieferant.kLieferant} hat keine Fulfillment-Einstellungen.");
        }

        _einstellungen.cAbrechnungPrefix = Abrechnung.Prefix ?? string.Empty;
        _einstellungen.cAbrechnungSuffix = Abrechnung.Suffix ?? string.Empty;
        _einstellungen.nAbrechnungsZeitraum = Abrechnung.SelectedAbrechnungsZeitraumModel?.Id ?? 0;
        _einstellungen.dAbrechnungBeginn = Abrechnung.InitialDatum;
        _einstellungen.nBestandserfassung = Abrechnung.SelectedBestandserfassungModel?.Id ?? 0;
        _einstellungen.updateInDB();
    }

    private void AbrechnungOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AbrechnungViewModel.Prefix) || e.PropertyName == nameof(AbrechnungViewModel.Suffix))
        {
            NummerVorschauAktualisieren();
        }
    }

    /// <summary>The preview of the first billing number with the prefix and suffix.</summary>
    private void NummerVorschauAktualisieren()
    {
        Abrechnung.NummerComplete = $"{Abrechnung.Prefix}1{Abrechnung.Suffix}";
    }
}
