using System.Collections.Generic;
using CYLATRO.Domain.Base;
using CYLATRO.Statistik.Oeffentlich.Bausteine.Auswahl;
using CYLATRO.Statistik.Oeffentlich.Models;

namespace melveFen.Forms.Statistik.Form.Verwaltung.Models;

/// <summary>
/// The general settings of a template as the settings' tab shows them (grouping, fanning out, limit, period, optional
/// settings); changes go to the template.
/// </summary>
public class AllgemeineEinstellungenModel : NotificationObject
{
    public AllgemeineEinstellungenModel(StatistikAuswertungsVorlage vorlage)
    {
        Vorlage = vorlage;
        Zeitraum = new ZeitraumTemplateViewModel(vorlage.BausteinZeitlicheEinschraenkung);
    }

    public StatistikAuswertungsVorlage Vorlage { get; }

    public ZeitraumTemplateViewModel Zeitraum { get; }

    public BausteinAuswahlFeld Gruppierung
    {
        get => Vorlage.GewaehlteGruppierung;
        set
        {
            Vorlage.GewaehlteGruppierung = value;
            OnPropertyChanged(nameof(Gruppierung));
            OnPropertyChanged(nameof(KannAuswahlEingeschraenktWerden));
        }
    }

    public BausteinAuswahlFeld Auffaecherung
    {
        get => Vorlage.GewaehlteAuffaecherung;
        set
        {
            Vorlage.GewaehlteAuffaecherung = value;
            OnPropertyChanged(nameof(Auffaecherung));
        }
    }

    /// <summary>
    /// Top and bottom rows are offered for the rows of a grouping that is no period (the company): the periods stay
    /// in their order.
    /// </summary>
    public bool KannAuswahlEingeschraenktWerden => Vorlage.GewaehlteGruppierung?.Gruppierungsspalte == Gruppierungsspalte.Firma;

    public SortierungsTyp SortierungsTyp
    {
        get => Vorlage.SortierungsTyp;
        set
        {
            Vorlage.SortierungsTyp = value;
            OnPropertyChanged(nameof(SortierungsTyp));
        }
    }

    public int Anzahl
    {
        get => Vorlage.Anzahl;
        set
        {
            Vorlage.Anzahl = value;
            OnPropertyChanged(nameof(Anzahl));
        }
    }

    public bool AlleDatenAusgeben
    {
        get => Vorlage.AlleDatenAusgeben;
        set
        {
            Vorlage.AlleDatenAusgeben = value;
            OnPropertyChanged(nameof(AlleDatenAusgeben));
        }
    }

    public List<BausteinOptionaleEinstellung> OptionaleEinstellungen => Vorlage.OptionaleEinstellungen;
}
